/*
 * Fades an Image from full opacity to transparent over half a second when the scene starts, then
 * disables the Image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class FadeInManager : MonoBehaviour
{

    [SerializeField]
    private Image Background;

    // Use this for initialization
    void Start()
    {
        Background.canvasRenderer.SetAlpha(1.0f);
        //フェードイン
        StartCoroutine(StartFadeIn(0.5f));
    }

    // Update is called once per frame
    void Update()
    {
    }

    //フェードイン処理
    private IEnumerator StartFadeIn(float duration)
    {
        Background.enabled = true;
        Background.CrossFadeAlpha(0, duration, false);
        // The fade uses scaled time, as does this wait, so the two stay in step. The 0.5 here
        // matches the duration passed in Start.
        yield return new WaitForSeconds(0.5f);

        Background.enabled = false;
    }
}
