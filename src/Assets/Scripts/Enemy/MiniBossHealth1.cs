/*
 * Counts hits on a mini-boss and, on the hit that makes enemyHP exactly 0, ends play here and
 * moves to the first boss battle scene. That hit slows time to 0.1, opens the exit block, hides
 * the stop buttons and every flipper, fades the music, disables the collider and plays the death
 * effect. The chain BossDestry1, 2 and 3 then starts the white fade, restores the time scale,
 * hides the boss, asks the player ball to grow and loads BossBattle_a_Scene. As on the normal
 * enemy, a contact timer lets the ball pass through after 3 s of resting on it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class MiniBossHealth1 : MonoBehaviour
{
    public GameObject enemy;
    GameObject parent;
    public int enemyHP;
    public Slider hpSlider;
    private Collider2D enemyColl;
    private float totalTime;
    private float timeToFall = 3f;
    private BossWarp_On warp;
    public GameObject deathEffPrefab;
    private GameObject deathEff;
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);
    private AudioFade af;
    private FadeOutManager fade;
    private PlayerBallPosition pbp;
    private BossWin_Exit_Block_On bwebOn;
    GameObject stopUI1;
    GameObject stopUI2;
    GameObject[] FLC;
    GameObject[] FRC;


    // Start is called at the earlist
    void Start()
    {
        parent = transform.root.gameObject;
        pbp = GameObject.Find("PlayerBall").GetComponent<PlayerBallPosition>();
        enemyColl = GetComponent<Collider2D>();
        fade = GameObject.Find("FadeOutPanel_White").GetComponent<FadeOutManager>();
        bwebOn = GameObject.Find("Win_Exit_Block").GetComponent<BossWin_Exit_Block_On>();
        hpSlider.maxValue = enemyHP;
        hpSlider.value = enemyHP;
    }

    //passiveEnemyみたいな攻撃力が小さいエネミーはtagを"Bomb"にする
    private void OnCollisionEnter2D(Collision2D collision) {
        // Unlike the normal enemy, objects tagged Bomb also cost one HP.
        if (
            (collision.gameObject.tag == "Player") ||
            (collision.gameObject.tag == "SubPlayer") ||
            (collision.gameObject.tag == "PlayerFireball") ||
            (collision.gameObject.tag == "Bomb")
            )
            {
                enemyHP--;
                hpSlider.value = enemyHP;
                if (enemyHP == 0) {
                    //スローになる
                    Time.timeScale = 0.1f;
                    
                    //ボスを倒したらBoss_Exit_blockを消滅させる（ポイント）
                    bwebOn.BossExitBlockOn();

                    //STOP!!ボタンを使えないようにする
                    stopUI1 = GameObject.Find("StopButtonCanvas1");
                    // The stop-button canvases are kept in fields because BossDestry3 reactivates
                    // these same objects. Find only locates active objects, so both must be active
                    // at this point.
                    stopUI1.SetActive(false);
                    stopUI2 = GameObject.Find("StopButtonCanvas2");
                    stopUI2.SetActive(false);

                    //Tag設定されているフリッパーを全て消す
                    FLC = GameObject.FindGameObjectsWithTag("Flipper_L");
                    // The flipper arrays are kept for the same reason: BossDestry3 reactivates
                    // exactly the objects hidden here.
                    FRC = GameObject.FindGameObjectsWithTag("Flipper_R");

                    foreach (GameObject L in FLC)
                    {
                        L.SetActive(false);
                    }

                    foreach (GameObject R in FRC)
                    {
                        R.SetActive(false);
                    }

                    //BGMをフェードアウトさせる
                    af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
                    af.AudioFadeOut();


                    // With the collider off, nothing can touch the boss during the slow-motion
                    // sequence.
                    enemyColl.enabled = false;
                    //エフェクト
                    deathEffPrefab.transform.localScale = deEf_scale;
                    deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
                    //エフェクトの持続時間（通常時間）
                    Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);
                    // Invoke delays run on scaled time, so at timeScale 0.1 these 0.1 + 0.2 + 0.2
                    // seconds take about 5 real seconds before BossDestry3 runs.
                    Invoke("BossDestry1" , 0.1f);
                }
            }

    }

    private void BossDestry1(){
        Invoke("BossDestry2" , 0.2f);
    }

    private void BossDestry2(){
        fade.StartFadeOut(0.5f);
        Invoke("BossDestry3" , 0.2f);
    }

    private void BossDestry3(){

        // The time scale is global, so it goes back to 1 before the scene change to keep the next
        // scene out of slow motion.
        Time.timeScale = 1f;
        

        parent.SetActive(false);
        //ボスのサイズを大きくするコルーチンを開始させる
        pbp.Boss_MiniToBig();


        // LoadScene takes effect after the current frame, so the lines below still run on this
        // scene's buttons and flippers.
        SceneManager.LoadScene("BossBattle_a_Scene");

        //STOP!!ボタンを使えるようにする戻す
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);

        //Tag設定されているフリッパーを全て戻す
        foreach (GameObject L in FLC)
        {
            L.SetActive(true);
        }

        foreach (GameObject R in FRC)
        {
            R.SetActive(true);
        }

        
    }

    private void OnCollisionStay2D(Collision2D collision) {
        if (collision.gameObject.tag == "Player") {
            // Accumulates only while the player stays in contact, and OnCollisionExit2D clears it.
            totalTime += Time.deltaTime;

            if (totalTime >= timeToFall) {
                // After 3 s of contact the collider turns off, and throughOff turns it back on 2 s
                // later.
                enemyColl.enabled = false;
                Debug.Log("オフ");
                Invoke("throughOff", 2f);
            }
        }
    }

    private void OnCollisionExit2D(Collision2D collision) {
        if (collision.gameObject.tag == "Player") {
            totalTime = 0;
        }
    }

    private void throughOff() {
        totalTime = 0;
        enemyColl.enabled = true;

        Debug.Log("オン");
    }
}
