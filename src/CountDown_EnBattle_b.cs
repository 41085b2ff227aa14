/*
 * Runs a countdown on this object's label with no initial hold. When totalTime hits zero it slows
 * time, fades the black panel and the tagged music, and chains two delayed steps. Those steps play
 * this object's clip, load OutField_b_Scene, restore normal speed and call EncountBattle_b_Out2 on
 * the player's PlayerBallPosition. Start must find PlayerBall and FadeOutPanel_Black, or it throws
 * before the countdown starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class CountDown_EnBattle_b : MonoBehaviour
{
    private TextMeshProUGUI countText;

    public float totalTime;
    private int seconds;

    //変数：playerBallPosition
    private PlayerBallPosition pbp;
    private FadeOutManager fade;

    //音関係
    private AudioSource kaidanSE;

    //Fadeout
    private AudioFade af;

    // Start is called before the first frame update
    void Start()
    {
        pbp = GameObject.Find("PlayerBall").GetComponent<PlayerBallPosition>();
        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();

        countText = GetComponent<TextMeshProUGUI>();
        //音取得
        kaidanSE = GetComponent<AudioSource>();

        //タイムを秒に変更
        seconds = (int)totalTime;
        //表示
        countText.text = seconds.ToString();
        //コルーチン
        StartCoroutine(CountDown(0));
    }

    //カウントダウン：終了後に音を鳴らしてシーン遷移する
    IEnumerator CountDown(float duration)
    {
        yield return new WaitForSeconds(0f);
        while (totalTime > 0)
        {
            totalTime -= Time.deltaTime;

            //時間をクランプする
            totalTime = Mathf.Max(totalTime, 0);

            //タイムを秒に変更
            seconds = (int)totalTime;
            //表示
            countText.text = seconds.ToString();

            yield return null;
        }

        // After the loop the clamp has set totalTime to 0. A value set negative in the Inspector
        // skips both the loop and this branch.
        if (totalTime == 0)
        {
            // Slowing rather than stopping time keeps the scaled Invoke delays running: 0.02 /
            // 0.01 gives about 2 real seconds each.
            Time.timeScale = 0.01f;
            fade.StartFadeOut(0.5f);

            //Fadeout
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();

            Invoke("EnBattle_Out1", 0.02f);
        }
    }

    //．０２秒後から
    private void EnBattle_Out1()
    {
        //音流す
        kaidanSE.PlayOneShot(kaidanSE.clip);
        // Runs about 2 real seconds after the sound starts, so the clip is heard before the scene
        // changes.
        Invoke("EnBattle_Out2", 0.02f);
    }

    private void EnBattle_Out2()
    {
        //行き先
        //シーン移動
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;

        //場所移動
        pbp.EncountBattle_b_Out2();
    }
}
