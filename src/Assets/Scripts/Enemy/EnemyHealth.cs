/*
 * Tracks hits on a respawning enemy, pays score and level experience when it dies, drops items,
 * and brings it back where it started. A hit from a player-tagged object lowers enemyHP and the
 * slider. The hit that makes enemyHP exactly 0 plays the death effect, fixes scoreFinal from the
 * shared scoreBonus, and starts an Invoke chain: Respawn1, then ItemDrop and Respawn2, then
 * Respawn3. LevelCheck1 and ScoreBonusReset set that bonus from outside, and every instance reads
 * the same static value. A separate contact timer turns the collider off for a while when the
 * player rests on the enemy too long.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour {
    public GameObject enemy;
    GameObject parent;
    public int enemyHP;
    private int initHP;
    public float scoreValue;
    /// <summary>
    /// Static, so one level change sets the multiplier for every enemy using this script. It keeps
    /// its last value until LevelCheck1 or ScoreBonusReset changes it.
    /// </summary>
    static float scoreBonus = 1.0f;
    private int levelcheck = 1;
    private ScoreManager sm;
    private LevelManager lm;
    private ScoreBonusManager sbm;
    /// <summary>
    /// Fixed at the moment of death, so a bonus change during the respawn delays does not alter the
    /// points already owed.
    /// </summary>
    private float scoreFinal;
    private Vector3 spawnPos;
    public float respawnTime;
    public Slider hpSlider;
    private Collider2D enemyColl;
    private float totalTime;
    private float timeToFall = 3f;
    public GameObject dropItemPrefab;
    private Rigidbody2D dropItemRb;
    GameObject dropItem;
    public int dropItemValue = 6;
    public GameObject spawnEffPrefab;
    private GameObject spawnEff;
    public Vector3 spEf_scale = new Vector3(1f, 1f, 1f);
    public GameObject deathEffPrefab;
    private GameObject deathEff;
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);

    /** ギャラリー機能追加部分2022/4/3 **/
    private GalleryFlags GF;
    private gDrop gD;
    public bool galleryflag;
    /** ここまで **/

    /** ギャラリー機能追加部分2022/4/5 **/
    private int PlyDesCount;
    private PlayerPlusItemDrop PPID;
    public bool PlyPlusItemflag;
    /** ここまで **/
    

    // Start is called before the first frame update
    void Start() {
        // Scene objects are looked up by name once, so each of these four named objects must exist
        // when the enemy starts.
        sm = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
        lm = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        sbm = GameObject.Find("ScoreBonusLabel").GetComponent<ScoreBonusManager>();
        GF = GameObject.Find("GalleryFlags").GetComponent<GalleryFlags>();
        //add2022/2/26
        spawnPos = transform.position;
        // initHP keeps the inspector value so Respawn3 can refill HP after enemyHP has been
        // counted down.
        initHP = enemyHP;
        // The root object, not this one, is hidden on death, so the whole enemy hierarchy
        // disappears together.
        parent = transform.root.gameObject;
        enemyColl = GetComponent<Collider2D>();
        hpSlider.maxValue = enemyHP;
        hpSlider.value = enemyHP;
    }

    //public指定で自分以外から呼び出し可能
    //ここで敵のスコアボーナスを設定する（関数がポイントだった）
    //ここではスコアボーナスを設定し、正式な値はInvoke（respawn1関数）内で入れる
    public void LevelCheck1(int lv) {

        // Levels 2 to 9 give 1.1 to 1.8 in steps of 0.1, and 10 to 14 give 2.0. After that the
        // value rises by 0.1 every five levels, reaching 3.7 at 95 to 96, then 3.8, 3.9 and 4.0
        // for 97, 98 and 99. Any other level, including 1, leaves the current scoreBonus
        // unchanged. Example: lv 23 gives 2.2, so a scoreValue of 50 later pays 110.
        levelcheck = lv;
        if (levelcheck == 2) { scoreBonus = 1.1f; }
        if (levelcheck == 3) { scoreBonus = 1.2f; }
        if (levelcheck == 4) { scoreBonus = 1.3f; }
        if (levelcheck == 5) { scoreBonus = 1.4f; }
        if (levelcheck == 6) { scoreBonus = 1.5f; }
        if (levelcheck == 7) { scoreBonus = 1.6f; }
        if (levelcheck == 8) { scoreBonus = 1.7f; }
        if (levelcheck == 9) { scoreBonus = 1.8f; }
        if (levelcheck == 10) { scoreBonus = 2f; }
        if (levelcheck == 11) { scoreBonus = 2f; }
        if (levelcheck == 12) { scoreBonus = 2f; }
        if (levelcheck == 13) { scoreBonus = 2f; }
        if (levelcheck == 14) { scoreBonus = 2f; }
        if (levelcheck == 15) { scoreBonus = 2.1f; }
        if (levelcheck == 16) { scoreBonus = 2.1f; }
        if (levelcheck == 17) { scoreBonus = 2.1f; }
        if (levelcheck == 18) { scoreBonus = 2.1f; }
        if (levelcheck == 19) { scoreBonus = 2.1f; }
        if (levelcheck == 20) { scoreBonus = 2.2f; }
        if (levelcheck == 21) { scoreBonus = 2.2f; }
        if (levelcheck == 22) { scoreBonus = 2.2f; }
        if (levelcheck == 23) { scoreBonus = 2.2f; }
        if (levelcheck == 24) { scoreBonus = 2.2f; }
        if (levelcheck == 25) { scoreBonus = 2.3f; }
        if (levelcheck == 26) { scoreBonus = 2.3f; }
        if (levelcheck == 27) { scoreBonus = 2.3f; }
        if (levelcheck == 28) { scoreBonus = 2.3f; }
        if (levelcheck == 29) { scoreBonus = 2.3f; }
        if (levelcheck == 30) { scoreBonus = 2.4f; }
        if (levelcheck == 31) { scoreBonus = 2.4f; }
        if (levelcheck == 32) { scoreBonus = 2.4f; }
        if (levelcheck == 33) { scoreBonus = 2.4f; }
        if (levelcheck == 34) { scoreBonus = 2.4f; }
        if (levelcheck == 35) { scoreBonus = 2.5f; }
        if (levelcheck == 36) { scoreBonus = 2.5f; }
        if (levelcheck == 37) { scoreBonus = 2.5f; }
        if (levelcheck == 38) { scoreBonus = 2.5f; }
        if (levelcheck == 39) { scoreBonus = 2.5f; }
        if (levelcheck == 40) { scoreBonus = 2.6f; }
        if (levelcheck == 41) { scoreBonus = 2.6f; }
        if (levelcheck == 42) { scoreBonus = 2.6f; }
        if (levelcheck == 43) { scoreBonus = 2.6f; }
        if (levelcheck == 44) { scoreBonus = 2.6f; }
        if (levelcheck == 45) { scoreBonus = 2.7f; }
        if (levelcheck == 46) { scoreBonus = 2.7f; }
        if (levelcheck == 47) { scoreBonus = 2.7f; }
        if (levelcheck == 48) { scoreBonus = 2.7f; }
        if (levelcheck == 49) { scoreBonus = 2.7f; }
        if (levelcheck == 50) { scoreBonus = 2.8f; }
        if (levelcheck == 51) { scoreBonus = 2.8f; }
        if (levelcheck == 52) { scoreBonus = 2.8f; }
        if (levelcheck == 53) { scoreBonus = 2.8f; }
        if (levelcheck == 54) { scoreBonus = 2.8f; }
        if (levelcheck == 55) { scoreBonus = 2.9f; }
        if (levelcheck == 56) { scoreBonus = 2.9f; }
        if (levelcheck == 57) { scoreBonus = 2.9f; }
        if (levelcheck == 58) { scoreBonus = 2.9f; }
        if (levelcheck == 59) { scoreBonus = 2.9f; }
        if (levelcheck == 60) { scoreBonus = 3f; }
        if (levelcheck == 61) { scoreBonus = 3f; }
        if (levelcheck == 62) { scoreBonus = 3f; }
        if (levelcheck == 63) { scoreBonus = 3f; }
        if (levelcheck == 64) { scoreBonus = 3f; }
        if (levelcheck == 65) { scoreBonus = 3.1f; }
        if (levelcheck == 66) { scoreBonus = 3.1f; }
        if (levelcheck == 67) { scoreBonus = 3.1f; }
        if (levelcheck == 68) { scoreBonus = 3.1f; }
        if (levelcheck == 69) { scoreBonus = 3.1f; }
        if (levelcheck == 70) { scoreBonus = 3.2f; }
        if (levelcheck == 71) { scoreBonus = 3.2f; }
        if (levelcheck == 72) { scoreBonus = 3.2f; }
        if (levelcheck == 73) { scoreBonus = 3.2f; }
        if (levelcheck == 74) { scoreBonus = 3.2f; }
        if (levelcheck == 75) { scoreBonus = 3.3f; }
        if (levelcheck == 76) { scoreBonus = 3.3f; }
        if (levelcheck == 77) { scoreBonus = 3.3f; }
        if (levelcheck == 78) { scoreBonus = 3.3f; }
        if (levelcheck == 79) { scoreBonus = 3.3f; }
        if (levelcheck == 80) { scoreBonus = 3.4f; }
        if (levelcheck == 81) { scoreBonus = 3.4f; }
        if (levelcheck == 82) { scoreBonus = 3.4f; }
        if (levelcheck == 83) { scoreBonus = 3.4f; }
        if (levelcheck == 84) { scoreBonus = 3.4f; }
        if (levelcheck == 85) { scoreBonus = 3.5f; }
        if (levelcheck == 86) { scoreBonus = 3.5f; }
        if (levelcheck == 87) { scoreBonus = 3.5f; }
        if (levelcheck == 88) { scoreBonus = 3.5f; }
        if (levelcheck == 89) { scoreBonus = 3.5f; }
        if (levelcheck == 90) { scoreBonus = 3.6f; }
        if (levelcheck == 91) { scoreBonus = 3.6f; }
        if (levelcheck == 92) { scoreBonus = 3.6f; }
        if (levelcheck == 93) { scoreBonus = 3.6f; }
        if (levelcheck == 94) { scoreBonus = 3.6f; }
        if (levelcheck == 95) { scoreBonus = 3.7f; }
        if (levelcheck == 96) { scoreBonus = 3.7f; }
        if (levelcheck == 97) { scoreBonus = 3.8f; }
        if (levelcheck == 98) { scoreBonus = 3.9f; }
        if (levelcheck == 99) { scoreBonus = 4.0f; }

        //ここで表示用スコアボーナスの値を設定
        sbm.bonusScore(scoreBonus);
    }


    private void OnCollisionEnter2D(Collision2D collision) {
        // A hit from the player, a sub-player or a fireball costs one HP, and any other tag does
        // nothing.
        if ( (collision.gameObject.tag == "Player") ||
            (collision.gameObject.tag == "SubPlayer") ||
            (collision.gameObject.tag == "PlayerFireball")
            ) {
            enemyHP--;
            hpSlider.value = enemyHP;
            // Only the hit that brings enemyHP to exactly 0 starts the death sequence.
            if (enemyHP == 0) {
                
                //エフェクト
                deathEffPrefab.transform.localScale = deEf_scale;
                // The prefab's scale is set before instantiating so the copy inherits deEf_scale.
                // Respawn3 puts the prefab back to 1,1,1.
                deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
                // The effect copy is destroyed after its particle system's main duration.
                Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);


                //ここで本来のスコアボーナスを設定して、Invoke関数を使ってスコアを加算する
                scoreFinal = scoreValue * scoreBonus;
                // The 0.3 s delay lets the death effect show before Respawn1 hides the enemy and
                // pays the points.
                Invoke("Respawn1", 0.3f); 
            }
        }
    }

    /// <summary>
    /// Same handling as OnCollisionEnter2D for trigger contacts, plus debug logging of the bonus
    /// and the final score.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision_ex) {
        if ( (collision_ex.gameObject.tag == "Player") ||
        (collision_ex.gameObject.tag == "SubPlayer") ||
        (collision_ex.gameObject.tag == "PlayerFireball") 
        ) {
            enemyHP--;
            hpSlider.value = enemyHP;
            if (enemyHP == 0) {
                
                //エフェクト
                deathEffPrefab.transform.localScale = deEf_scale;
                deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
                Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);

                //ここで本来のスコアボーナスを設定して、Invoke関数を使ってスコアを加算する
                scoreFinal = scoreValue * scoreBonus;


                //------
                //デバックログ
                //------
                Debug.Log("enemy_sb" + scoreBonus);
                Debug.Log("enemy_sf" + scoreFinal);

                Invoke("Respawn1", 0.3f); 
            }
        }
    }

    /// <summary>
    /// Hides the enemy and pays scoreFinal to both the score and level counters, then runs the
    /// optional gallery and extra-player drops.
    /// </summary>
    private void Respawn1() {
        parent.SetActive(false);
        sm.AddScore(scoreFinal);
        lm.ExpScore(scoreFinal);

        /** ギャラリー導入部分 2022/4/3 **/
        if(galleryflag == true){
            // gDrop is fetched only when galleryflag is set, so an enemy with that flag on must
            // also carry the component.
            gD = gameObject.GetComponent<gDrop>();
            gD.gGetItemDrop();
        }
        /** ギャラリー導入部分 2022/4/5 **/
        if(PlyPlusItemflag == true){
            // The extra drop happens only when PlayerBallHealth reports a destroy count of at
            // least one.
            PlyDesCount = PlayerBallHealth.getDestroyCount();
            if(PlyDesCount >= 1){
                PPID = gameObject.GetComponent<PlayerPlusItemDrop>();
                PPID.PPItemDrop();
            }
        }
        
        // Both are scheduled from this point, so respawnTime is counted from the moment the enemy
        // is hidden.
        Invoke("ItemDrop", 0f);
        Invoke("Respawn2", respawnTime);
        
    }

    private void Respawn2() {
        // Moves back to the start point captured in Start and plays the spawn effect there, then
        // waits 0.3 s before showing the enemy again.
        transform.position = spawnPos;
        spawnEffPrefab.transform.localScale = spEf_scale;
        spawnEff = Instantiate(spawnEffPrefab, transform.position, Quaternion.identity);
        Destroy(spawnEff, spawnEffPrefab.GetComponent<ParticleSystem>().main.duration);
        Invoke("Respawn3", 0.3f);
    }

    private void Respawn3() {       
        parent.SetActive(true);
        // HP and the slider refill to initHP. Both effect prefabs return to scale 1,1,1 after
        // being changed at death and spawn.
        enemyHP = initHP;
        hpSlider.maxValue = enemyHP;
        hpSlider.value = enemyHP;
        deathEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
        spawnEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    //bonusScoreリセット
    public void ScoreBonusReset() {
        // Sets the shared multiplier back to 1 for every instance.
        scoreBonus = 1;
    }

    /// <summary>
    /// Counts how long the player stays in contact. After timeToFall (3 s) the collider turns off
    /// so the ball can pass through, and throughOff turns it back on 2 s later.
    /// </summary>
    private void OnCollisionStay2D(Collision2D collision) {
        if (collision.gameObject.tag == "Player") {
            totalTime += Time.deltaTime;
            if (totalTime >= timeToFall) {
                enemyColl.enabled = false;
                Debug.Log("オフ");
                Invoke("throughOff", 2f);
            }

        }
    }

    private void OnCollisionExit2D(Collision2D collision) {
        if (collision.gameObject.tag == "Player") {
            // Leaving contact resets the timer, so only continuous contact counts toward the 3 s.
            totalTime = 0;
        }
    }

    private void throughOff() {
        // Clearing the timer here means contact after the collider returns has to build up the
        // full 3 s again.
        totalTime = 0;
        enemyColl.enabled = true;
        Debug.Log("オン");
    }

    private void ItemDrop() {
        
        // Spawns dropItemValue copies at the enemy's position, each pushed by a random vector. Its
        // x lies in −3..3 and its y in −1..1, and the vector is scaled by 250, so the widest push
        // is 750 sideways and 250 up or down.
        for(int a = 0; a < dropItemValue; a++){
            dropItem = Instantiate(dropItemPrefab, transform.position, Quaternion.identity);
            dropItemRb = dropItem.GetComponent<Rigidbody2D>();
            Vector2 force = new Vector2(Random.Range(-3.0f , 3.0f), Random.Range(-1.0f, 1.0f));
            dropItemRb.AddForce(force * 250);
        }
        
    }
}
