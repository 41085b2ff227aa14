/*
 * Shows a trial-stage countdown in a TextMeshPro label and ends the stage at zero. After a 1.5
 * second pause it counts down each frame, then slows time, hides both stop-button canvases,
 * whistles, fades screen and music, and loads the game-over scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class TrialCountDown : MonoBehaviour
{
    private TextMeshProUGUI countText;
    public float totalTime;
    private int seconds;
    //プレイヤーポジションスクリプトを参照する紐づけ用の変数
    PlayerBallPosition pbp;
    FadeOutManager fade;
    AudioSource whistleSE;
    AudioFade af;
    PlayerBallHealth pbh;

    GameObject stopUI1;
    GameObject stopUI2;
    // Start is called before the first frame update
    void Start()
    {
        pbp = GameObject.Find("PlayerBall").GetComponent<PlayerBallPosition>();
        pbh = GameObject.Find("PlayerBall").GetComponent<PlayerBallHealth>();
        countText = GetComponent<TextMeshProUGUI>();
        whistleSE = GetComponent<AudioSource>();
        seconds = (int)totalTime;
        countText.text = seconds.ToString();
        StartCoroutine(CountDown(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator CountDown(float duration)
    {
        yield return new WaitForSeconds(1.5f);
        while (totalTime > 0) {
            totalTime -= Time.deltaTime;
            totalTime = Mathf.Max(totalTime, 0);
            // The label shows truncated whole seconds, so 59.98 reads 59.
            seconds = (int)totalTime;
            countText.text = seconds.ToString();
            yield return null;
        }
        // The clamp leaves exactly 0 here; a negative starting totalTime skips the loop, fails
        // this check and never ends the stage.
        if (totalTime == 0)
        {
            Time.timeScale = 0.01f;
            stopUI1 = GameObject.Find("StopButtonCanvas1");
            stopUI1.SetActive(false);
            stopUI2 = GameObject.Find("StopButtonCanvas2");
            stopUI2.SetActive(false);
            whistleSE.PlayOneShot(whistleSE.clip);
            fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
            fade.StartFadeOut(0.5f);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            // Invoke uses scaled time, so at timeScale 0.01 this 0.04 s delay lasts about 4 real
            // seconds.
            Invoke("Trial_Out", 0.04f);
        }
    }

    void Trial_Out()
    {
        pbh.DestroyCountReset();
        // LoadScene takes effect after this frame, so the lines below still run; restoring
        // timeScale matters because it is global.
        SceneManager.LoadScene("GameOverScene");
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);
        Time.timeScale = 1.0f;
    }
}
