/*
 * Plays a short encounter transition. Start hides the player and the score, button and stop
 * canvases, and shows the level-up and piece-get canvases. The coroutine waits 3 s, loads
 * Dungeon_d01_Scene and turns all of them back on.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class EncountEvent02Script : MonoBehaviour {

    private GameObject player;
    private GameObject scoreUI;
    private GameObject buttonUI;
    private GameObject stopUI1;
    private GameObject stopUI2;
    private GameObject lvUI;
    private GameObject pGetUI;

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
        pGetUI.SetActive(true);

        StartCoroutine(EventStart(0));
    }

    private IEnumerator EventStart(float duration) {
        yield return new WaitForSeconds(3.0f);

        // LoadScene takes effect at the end of the frame, so the objects found in Start are
        // re-enabled before the scene changes.
        SceneManager.LoadScene("Dungeon_d01_Scene");
        player.SetActive(true);
        scoreUI.SetActive(true);
        buttonUI.SetActive(true);
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);
        lvUI.SetActive(true);
        pGetUI.SetActive(true);
    }
}
