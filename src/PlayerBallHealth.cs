/*
 * Counts falls of the player ball into Destroy or Destroy_b triggers, unless
 * ZankiMugen.getMugenOnOff returns true. The count is a static field shared by all instances and
 * kept across scene loads until it is reset. Each fall updates the life icons and the ZankiInfo
 * displays. The third fall nearly freezes time, hides the stop buttons, plays the game-over sound,
 * fades out the audio and the screen, and loads GameOverScene through two chained Invokes.
 * PlayerPlus gives one life back and never lets the count drop below zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerBallHealth : MonoBehaviour
{
    // 左から0,１,２
    static public int destroyCount = 0;
    // DrawUIからImageのプレハブを取得
    public GameObject[] playerIcons;
    private FadeOutManager fade;
    private ZankiInfo1 zanki1;
    private ZankiInfo1 zanki2;
    private ZankiInfo2 zankiRed;
    GameObject stopUI1;
    GameObject stopUI2;

    int DOWM_LIMIT = 0;

    AudioSource gameoverSE; //BGMと音楽ファイルを格納
    AudioFade af;
    bool zankiMugen; //ZankiMugenの変数を宣言

     void Start(){
        AudioSource[] audioSources = GetComponents<AudioSource>();
        // Index 2 means this object needs at least three AudioSources; the third one holds the
        // game-over sound.
        gameoverSE = audioSources[2];
     } 

    // Updateはメソッドが毎回ではなく、FPSに依存した処理になるように
    // TriggarsはなんかしらのGameObjectに当たっている状態
    // OnTriggerEnter, OnTriggerStay, OnTriggerExitがある。  
    void Update(){
        //再描画したへんすうによって場所も変わるのでUpdateに逃がす
        //GameObjectを特定するのに時間が結構掛かるのでfindというメソッド使用しない方がいい
        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
        // These lookups run again every frame, so a fall uses whichever objects carry these names
        // at that moment. zanki1 and zanki2 are both ZankiInfo1 components.
        zanki1 = GameObject.Find("ZankiImage1").GetComponent<ZankiInfo1>();
        zanki2 = GameObject.Find("ZankiImage2").GetComponent<ZankiInfo1>();
        zankiRed = GameObject.Find("ZankiImage3").GetComponent<ZankiInfo2>();
        Debug.Log("回数" + destroyCount);
    }

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Destroy" || collision.gameObject.tag == "Destroy_b") {
            zankiMugen = ZankiMugen.getMugenOnOff();
            if (!zankiMugen){
                destroyCount++;
                UpdatePlayerIcons();
                // At a count of 1 or 2 the first life display reacts; at exactly 2 the red display
                // also turns on.
                if (destroyCount <= 2) {
                    zanki1.ZankiInfo_On();
                }
                if (destroyCount == 2) {
                    zankiRed.ZankiInfo_RedOn();
                }

                //3回ドロップしてしまったら(以降ゲームオーバー)
                if (destroyCount > 2){
                    //Time.timeScaleには0.01以下は入れない
                    Time.timeScale = 0.01f;
                    // GameObject.Find returns only active objects. The canvases are kept in fields
                    // so GameOverChange2 can show them again.
                    stopUI1 = GameObject.Find("StopButtonCanvas1");
                    stopUI1.SetActive(false);
                    stopUI2 = GameObject.Find("StopButtonCanvas2");
                    stopUI2.SetActive(false);

                    //プレイヤーの人数が0人になったら、ゲームオーバーとなる
                    gameoverSE.PlayOneShot(gameoverSE.clip);
                    af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade> ();
                    af.AudioFadeOut();
                    fade.StartFadeOut(0.5F);
                    // Invoke counts scaled time, so at timeScale 0.01 this 0.05 s delay and the
                    // following 0.01 s delay take about 5 s and 1 s of real time.
                    Invoke ("GameOverChange1", 0.05f);
                }
            }
        }
      	
    }

    // 自機の数が減ったらDrawUIの各アイコン画像を非表示にする
    void UpdatePlayerIcons(){
        // Icon i stays visible while destroyCount <= i. With three icons and a count of 1, icon 0
        // hides and icons 1 and 2 stay shown.
        for (int i = 0; i < playerIcons.Length; i++) {
            if (destroyCount <= i){
                playerIcons[i].SetActive(true);
            }else{
                playerIcons[i].SetActive(false);
            }
        }
    }

    //ゲームオーバーシーンに飛ぶ
    void GameOverChange1(){
        Invoke ("GameOverChange2", 0.01f);
    }

    void GameOverChange2(){
        // The count is static and survives the scene change, so it has to be cleared here for the
        // next game.
        destroyCount = 0; //カウントをゲームオーバー時は０に戻す
		SceneManager.LoadScene("GameOverScene");
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);
        // timeScale is global and carries into the loaded scene, so it is put back to normal speed
        // here.
        Time.timeScale = 1f;
    }

    public void PlayerPlus() {
        destroyCount--;
        // From a count of 0 the decrement gives -1. That is clamped back to 0, and the icon and
        // display updates are skipped.
        if (destroyCount < DOWM_LIMIT){   
            //下限リミット値より下にいかないように
            destroyCount = DOWM_LIMIT;
        }else{
            UpdatePlayerIcons();
            zanki2.ZankiInfo_On();
            zankiRed.ZankiInfo_RedOff();
        }
    }

    /// <summary>
    /// Being static, the count can be read from other scripts without a reference to this
    /// component.
    /// </summary>
    public static int getDestroyCount(){
        return destroyCount;
    }

    //ゲームスタート時にデストロイカウントを0にする
    public void DestroyCountReset(){
        destroyCount = 0;
    } 
}
