/*
 * Leaves the game-over screen for GameOverScene. A click, Escape or Special1Button hides the
 * game-over object, fades two panels and the music, and plays a tap sound. Half a real second
 * later, it resets the player's destroy count and loads the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameOverButton : MonoBehaviour
{
    //変数：FadeOut
    private FadeOutManager fade;//変数：FadeOut
    private FadeOutManager fade2;//変数：FadeOut

    //Fadeout
    private AudioFade af;

    //変数：タップのSE
    private AudioSource tapSE;
    //変数：ボタンを一回おしたかどうか
    private bool One;//変数；一回だけ
    
    //ゲームオーバーを消す
    public GameObject gameReScript;

    //変数：プレイヤー情報
    private PlayerBallHealth desReset;
    
    // Start is called before the first frame update
    void Start()
    {
        One = true;
        //変数：プレイヤー
        desReset = GameObject.Find("PlayerBall").GetComponent<PlayerBallHealth>();
        
    }

    // Update is called once per frame
    void Update()
    {
        //キーボードのEscかコントローラーのBボタンを押したとき
        if (Input.GetKey(KeyCode.Escape) || Input.GetButton("Special1Button"))
        {
            // GetKey stays true on every frame the key is held, so the One flag stops OnClick from
            // repeating every frame.
            if (One == true)
            {
                OnClick();

                One = false;
            }
        }
    }

    //変数：クリックしたら
    public void OnClick()
    {
        //変数：フェードアウト
        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
        fade2 = GameObject.Find("GameOver_FadeOutPanel").GetComponent<FadeOutManager>();

        //変数：SE
        tapSE = GetComponent<AudioSource>();

        //ゲームオーバーを消す
        gameReScript.SetActive(false);

        //フェードアウトする
        fade.StartFadeOut(0.5f);
        fade2.StartFadeOut(0.5f);

        //音を鳴らす
        tapSE.PlayOneShot(tapSE.clip);
        StartCoroutine(GameOverMove(0));
    }

    //次のシーンへ遷移
    IEnumerator GameOverMove(float duration)
    {
        //Fadeout
        af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
        af.AudioFadeOut();

        // A real-time wait ends after 0.5 real seconds even when timeScale is 0 or 0.01, which a
        // scaled wait would not.
        yield return new WaitForSecondsRealtime(0.5f);

        desReset.DestroyCountReset();
        SceneManager.LoadScene("GameOverScene");
        // LoadScene takes effect on a later frame, so restoring timeScale here still lets the new
        // scene start at normal speed.
        Time.timeScale = 1;
    }
}
