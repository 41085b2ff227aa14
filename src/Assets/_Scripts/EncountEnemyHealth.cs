/*
 * Tracks a field enemy's hit points on a slider. When they reach zero, it plays a death effect,
 * awards a level-scaled score and scatters drop items. Hits from the player ball, sub-players,
 * fireballs or bombs each remove one point. The killing hit fixes the score at once; 0.3 seconds
 * later EnemyDestroy1 hides the root, sends that score to the score and level managers and spawns
 * the items. The multiplier is a static shared by every instance, set through LevelCheck5 and
 * reset by ScoreBonusReset, and three seconds of unbroken ball contact make the enemy pass-through
 * for two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

//落ちてるやつ


public class EncountEnemyHealth : MonoBehaviour
{
    public GameObject enemy;
    /// <summary>
    /// Root of the hierarchy; it is deactivated both after a kill and by EnemyDestroy2.
    /// </summary>
    GameObject parent;

    /// <summary>
    /// Inspector hit points, also the slider maximum set in Start; one point is lost per qualifying
    /// hit.
    /// </summary>
    public int enemyHP;

    public float scoreValue;

    ScoreManager sm;
    LevelManager lm;
    ScoreBonusManager sbm;

    /// <summary>
    /// Fixed on the killing hit and awarded 0.3 seconds later, so a LevelCheck5 call in between
    /// does not change the award.
    /// </summary>
    float scoreFinal;

    public Slider hpSlider;

    private Collider2D enemyColl;

    int levelcheck = 1;

    /// <summary>
    /// Seconds of unbroken contact with the Player; at timeToFall (3) the collider is switched off
    /// for two seconds.
    /// </summary>
    float totalTime;
    float timeToFall = 3f;

    public GameObject dropItemPrefab;
    private Rigidbody2D dropItemRb;
    private GameObject dropItem;
    /// <summary>
    /// Number of items ItemDrop spawns; a value of 0 or less spawns none.
    /// </summary>
    public int dropItemValue = 6;

    public GameObject deathEffPrefab;
    private GameObject deathEff;
    /// <summary>
    /// Scale assigned to the death-effect prefab just before each spawn.
    /// </summary>
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);

    // Start is called before the first frame update
    void Start()
    {
        // These objects must exist and be active under exactly these names at Start, or
        // GetComponent is called on null.
        sm = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
        lm = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        sbm = GameObject.Find("ScoreBonusLabel").GetComponent<ScoreBonusManager>();

        parent = this.transform.root.gameObject;
        enemyColl = GetComponent<Collider2D>();

        hpSlider.maxValue = enemyHP;
        hpSlider.value = enemyHP;
        
    }

    //レベルと照らし合わせて倍率を掛ける

    //レベルによって上がるスコアの倍率を設定したメソッドを森
    public void LevelCheck5(int lv)
    {
        // Uses the same table as the boss: 1.1 to 1.8 for levels 2 to 9, 2.0 for 10 to 14, then
        // 0.1 more every five levels up to 3.7 at 95 and 96, and 3.8, 3.9 and 4.0 for 97 to 99.
        // Any other level leaves the previous multiplier, which is still sent to
        // ScoreBonusManager.
        levelcheck = lv;

        if (levelcheck == 2)
        {
            scoreBonus = 1.1f;
        }
        if (levelcheck == 3)
        {
            scoreBonus = 1.2f;
        }
        if (levelcheck == 4)
        {
            scoreBonus = 1.3f;
        }
        if (levelcheck == 5)
        {
            scoreBonus = 1.4f;
        }
        if (levelcheck == 6)
        {
            scoreBonus = 1.5f;
        }
        if (levelcheck == 7)
        {
            scoreBonus = 1.6f;
        }
        if (levelcheck == 8)
        {
            scoreBonus = 1.7f;
        }
        if (levelcheck == 9)
        {
            scoreBonus = 1.8f;
        }
        if (levelcheck == 10)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 11)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 12)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 13)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 14)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 15)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 16)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 17)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 18)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 19)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 20)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 21)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 22)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 23)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 24)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 25)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 26)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 27)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 28)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 29)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 30)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 31)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 32)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 33)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 34)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 35)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 36)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 37)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 38)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 39)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 40)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 41)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 42)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 43)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 44)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 45)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 46)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 47)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 48)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 49)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 50)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 51)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 52)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 53)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 54)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 55)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 56)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 57)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 58)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 59)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 60)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 61)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 62)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 63)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 64)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 65)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 66)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 67)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 68)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 69)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 70)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 71)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 72)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 73)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 74)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 75)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 76)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 77)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 78)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 79)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 80)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 81)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 82)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 83)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 84)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 85)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 86)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 87)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 88)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 89)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 90)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 91)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 92)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 93)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 94)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 95)
        {
            scoreBonus = 3.7f;
        }
        if (levelcheck == 96)
        {
            scoreBonus = 3.7f;
        }
        if (levelcheck == 97)
        {
            scoreBonus = 3.8f;
        }
        if (levelcheck == 98)
        {
            scoreBonus = 3.9f;
        }
        if (levelcheck == 99)
        {
            scoreBonus = 4f;
        }


        sbm.bonusScore(scoreBonus);

    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only these four tags damage the enemy; other collisions are ignored.
        if(collision.gameObject.tag == "Player"
            || collision.gameObject.tag == "SubPlayer" || collision.gameObject.tag == "PlayerFireball" || collision.gameObject.tag == "Bomb")
        {
            enemyHP -= 1;
            hpSlider.value = enemyHP;

            // Fires only when HP lands exactly on zero; the collider is disabled at once, so this
            // collider stops registering hits.
            if(enemyHP == 0)
            {
                enemyColl.enabled = false;


                deathEffPrefab.transform.localScale = deEf_scale; //縮小してたら元に戻す
                deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
                Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration); //対象オブジェクトとその再生時間に設定したオブジェクトを破壊


                // Uses the current shared multiplier; for example scoreValue 200 at level 30
                // (multiplier 2.4) gives 480.
                scoreFinal = scoreValue * scoreBonus;

                Debug.Log("enemy_sb" + scoreBonus);
                Debug.Log("enemy_sf" + scoreFinal);

                Invoke("EnemyDestroy1", 0.3f); //0.3秒後にスコア加算

            }

        }
    }

    void EnemyDestroy1()
    {
        // Hides the enemy first, then awards the score fixed at the kill; both managers receive
        // the same value.
        parent.SetActive(false);
        sm.AddScore(scoreFinal);//Enemyスクリプトにあるスコア値に倍率を掛けたものを渡す
        lm.ExpScore(scoreFinal);//Enemyスクリプトにあるスコア値に倍率を掛けたものを渡す

        Invoke("ItemDrop", 0f);
    }

    //クリアリザルトから呼び出し
    public void EnemyDestroy2()
    {
        // Hides the enemy without awarding score or dropping items, unlike the path that follows a
        // kill.
        parent.SetActive(false);
    }

    //リザルトでリセットする
    public void ScoreBonusReset()
    {
        // Resets the static multiplier for every EncountEnemyHealth instance at once; the boss
        // class keeps its own.
        scoreBonus = 1;
    }


    void OnCollisionStay2D(Collision2D collision)
    {
        // Accumulates frame time only while the Player is touching; after three seconds the
        // collider turns off and throughOff is scheduled two seconds later, so the ball passes
        // through.
        if (collision.gameObject.tag == "Player")//ボールがエネミーに触れている間
        {
            totalTime += Time.deltaTime;//ゲーム開始から始めた開始からの秒数をtotalTimeに代入し
            // totalTime holds contact time, not time since the game started, because both
            // OnCollisionExit2D and throughOff zero it.
            if (totalTime >= timeToFall)//当たり判定がtotalTimeが規定の値
            {
                enemyColl.enabled = false; //すり抜ける判定の解除
                Debug.Log("オフ");
                Invoke("throughOff", 2f);
            }
        }
    }

    void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Player")//ボールがエネミーから離れたら
        {
            // Losing contact restarts the count, so only three unbroken seconds trigger
            // pass-through.
            totalTime = 0;
        }
    }

    void throughOff()
    {
        // The timer is zeroed before the collider is re-enabled, so contact that resumes at once
        // starts a fresh three-second count.
        totalTime = 0;
        enemyColl.enabled = true; //再び通常状態に
        Debug.Log("オン");
    }

    void ItemDrop()
    {
        // Spawns dropItemValue items at the enemy's position; with the default of 6, six items
        // burst out.
        for (int i = 0; i < dropItemValue; i++)
        {
            dropItem = Instantiate(dropItemPrefab, transform.position, Quaternion.identity);//敵の現在位置にアイテムを配置
            // The prefab must carry a Rigidbody2D, or the AddForce call below runs on null.
            dropItemRb = dropItem.GetComponent<Rigidbody2D>();//生成したアイテムにRigidbody2Dを取得させておく

            // Random direction with x in [-3, 3] and y in [-1, 1], so the spread is mostly
            // sideways; it is then scaled by 250, so for example (2, -0.5) becomes a force of
            // (500, -125).
            Vector2 speed = new Vector2(Random.Range(-3f, 3f), Random.Range(-1f, 1f));
            dropItemRb.AddForce(speed * 250);//speedで設定した方向に力を加える
        }

    }

    /// <summary>
    /// Static, so all instances share one multiplier; it is separate from BossEnemyHealth's field.
    /// </summary>
    static float scoreBonus = 1f;
}
