/*
 * Drives the "continue" button on the game-over screen. Clicking it, or pressing Backspace,
 * OkButton or CancelButton, plays the ReStartSE sound, calls ReStart on the StopButton's
 * StopButtonManager and hides the assigned game-over object. Start must find both named objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameReStartButton : MonoBehaviour
{
    private StopButtonManager reStart;
    private Image iconOff;
    private Button buttonOff;

    //ゲームオーバーを消す
    public GameObject gameOverButton;
    
    //変数：タップのSE
    private AudioSource tapSE;
    //変数：ボタンを一回おしたかどうか
    private bool One;//変数；一回だけ

    // Start is called before the first frame update
    void Start()
    {
        //取得している
        reStart = GameObject.Find("StopButton").GetComponent<StopButtonManager>();//コンポーネント
        iconOff = this.gameObject.GetComponent<Image>();//Image
        buttonOff = this.gameObject.GetComponent<Button>();
        tapSE = GameObject.Find("ReStartSE").GetComponent<AudioSource>();
        One = true;
    }

    // Update is called once per frame
    void Update()
    {
        //キーボードのバックスペースコントローラーのAかYを押したとき
        if (Input.GetKey(KeyCode.Backspace) || Input.GetButton("OkButton")
            || Input.GetButton("CancelButton"))
        {
            // One blocks repeated calls while an input is held. It stays false until GRB_On sets
            // it back, so the keys do nothing until then.
            if (One == true)
            {
                OnClick();

                One = false;
            }
        }
    }

    //「つづける」ボタンが押された時
    public void OnClick()
    {
        //音を鳴らす
        tapSE.PlayOneShot(tapSE.clip);
    
        reStart.ReStart();
        // Clicks on the button do not check One, so only keyboard and pad input is limited to a
        // single press.
        gameOverButton.gameObject.SetActive(false);
    }

    //ボタン入力を再び受け付ける
    public void GRB_On()
    {
        One = true;
    }


}
