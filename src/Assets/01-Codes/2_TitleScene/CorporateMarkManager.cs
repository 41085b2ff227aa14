/*
 * Shows the opening logo scene for 4.5 seconds, then loads TitleScene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CorporateMarkManager : MonoBehaviour
{
	void Start(){
		StartCoroutine(EventStart(0));
	}
	IEnumerator EventStart(float duration)
	{
		yield return new WaitForSeconds(4.5f);

		SceneManager.LoadScene("TitleScene");

	}
}
