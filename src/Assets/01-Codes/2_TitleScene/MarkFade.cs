/*
 * Fades a sprite in, holds it, then fades it out. Alpha changes by Time.deltaTime each frame, so
 * from 0 it reaches 1 after about one second. It stays visible for 2 seconds and drops back to 0
 * in about another second.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MarkFade : MonoBehaviour
{
	public GameObject stopperGraf;
	float alphaControlTime = 1f;

	void Start()
	{
		StartCoroutine(StopperStart(0));
	}	 

	IEnumerator StopperStart(float duration)
	{
		// 画像選択（初期画像）
		Color spriteColor = stopperGraf.GetComponent<SpriteRenderer>().color;

		yield return new WaitForSeconds(0);

		// 不透明化
		while(1 > spriteColor.a) 
		{
			spriteColor.a += Time.deltaTime * alphaControlTime;
			stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
			yield return null;
		}
		yield return new WaitForSeconds(2);

		// 透明化
		while(0 < spriteColor.a) 
		{
			spriteColor.a -= Time.deltaTime * alphaControlTime;
			stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
			yield return null;
		}

	}
}
