/*
 * Runs a timed boss-victory sequence. Start hides the player and the gameplay canvases but keeps
 * the level-up canvas on. The coroutine then waits, fades to black, loads the outfield scene and
 * re-enables everything it hid. Each object is found once by name and kept in a field so the
 * coroutine can reach it later.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class BossWinEventScript : MonoBehaviour {

    private GameObject player;
    private GameObject scoreUI;
    private GameObject buttonUI;
    private GameObject stopUI1;
    private GameObject stopUI2;
    private GameObject lvUI;
    private GameObject pGetUI;
    private GameObject zankiUI;

    private GameObject camera_a;

    private FadeOutManager fade;

    /// <summary>
    /// Find sees only active objects, so each name must be active when Start runs.
    /// </summary>
    private void Start() {
        player = GameObject.Find("Player");
        player.SetActive(false);

        scoreUI = GameObject.Find("ScoreCanvas");
        scoreUI.SetActive(false);

        buttonUI = GameObject.Find("ButtonCanvas");
        buttonUI.SetActive(false);

        stopUI1 = GameObject.Find("StopButtonCanvas1");
        stopUI1.SetActive(false);

        stopUI2 = GameObject.Find("StopButtonCanvas2");
        stopUI2.SetActive(false);

        lvUI = GameObject.Find("LvUpCanvas");
        lvUI.SetActive(true);

        pGetUI = GameObject.Find("PieceGetCanvas");
        pGetUI.SetActive(false);

        zankiUI = GameObject.Find("ZankiCanvas");
        zankiUI.SetActive(false);

        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();

        StartCoroutine(EventStart(0));
    }

    private IEnumerator EventStart(float duration) {
        // The scene loads 6.0 s after Start: 5.2 s here plus 0.8 s after the fade begins.
        yield return new WaitForSeconds(5.2f);

        fade.StartFadeOut(0.5f);
        yield return new WaitForSeconds(0.8f);

        // LoadScene takes effect at the end of the frame, so the SetActive calls below still reach
        // these objects first.
        SceneManager.LoadScene("OutField_a_Scene");
        player.SetActive(true);
        scoreUI.SetActive(true);
        buttonUI.SetActive(true);
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);
        lvUI.SetActive(true);
        pGetUI.SetActive(true);
        zankiUI.SetActive(true);
    }
}
