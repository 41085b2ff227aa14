/*
 * A player shot that curves through two random points to the nearest FireBallTarget-tagged object
 * using iTween. It can be hit only for a limited window and bursts into an effect when it strikes
 * an enemy-side object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*チュートリアル、ノーマル第1弾ステージのボス１体の時の弾が目標をサーチして正確に当たるタイプ*/

public class fireBall00Controller : MonoBehaviour
{
    Collider2D ballColl;

    private GameObject[] enemys; // FireBallTargetタグのついているオブジェクトをすべて格納
    private GameObject nearestEnemy;//一番近いオブジェクトをキャッシュ
    Vector3 enemyPos;

    public float speed; // 進む速度
    private float minDis = float.MaxValue;//検索範囲

    //エフェクト
    public GameObject fireBallEffPrefab;
    GameObject fireBallEff;
    public Vector3 fbEf_scale = new Vector3(1.0f, 1.0f, 1.0f);

    // Start is called before the first frame update
    void Start()
    {
        ballColl = gameObject.GetComponent<Collider2D>();
        ballColl.enabled = false;

        //ヒエラルキーで（ターゲットにしたい）ボスにFireBallTargetタグをつける必要があるよ。
        enemys = GameObject.FindGameObjectsWithTag("FireBallTarget");
        // With no FireBallTarget objects, enemyPos keeps its default of zero and the path ends at
        // the world origin.
        foreach (GameObject enemy in enemys)
        {
            float targetDis = Vector2.Distance(enemy.transform.position, transform.position);
            if (targetDis < minDis)
            {
                minDis = targetDis;
                nearestEnemy = enemy;
                // The position is captured once, so the shot flies to where the target stood at
                // spawn, not where it moves later.
                enemyPos = nearestEnemy.transform.position;
            }
        }

        //ボスに向かって移動
        Hashtable ht = new Hashtable();

        //弾の軌道をランダムで３点選択。最後に敵をターゲットにする。
        Vector3[] path = new Vector3[3];
        // Random waypoints lie in a 10 by 10 world-unit square around the origin, not around the
        // shooter.
        path[0] = new Vector3(Random.Range(-5.0f, 5.0f), Random.Range(-5.0f, 5.0f), 0.0f);
        path[1] = new Vector3(Random.Range(-5.0f, 5.0f), Random.Range(-5.0f, 5.0f), 0.0f);
        path[2] = enemyPos;
        // iTween reads "time" as the move's duration, so speed here is seconds of travel, not
        // distance per second.
        ht.Add("time", speed);
        ht.Add("easeType", "easeOutQuad");
        ht.Add("path", path);
        iTween.MoveTo(gameObject, ht);

        //火の玉を点滅させる処理をスタート(当たり判定を他の物に付与せず、ある程度進んでから付与する方法)
        StartCoroutine(shoumetu(0f));
    }

    // Update is called once per frame
    void Update()
    {
    }

    //当たった時にこの炎の弾を消す処理
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "BossEnemy" || collision.gameObject.tag == "EncountEnemy" || collision.gameObject.tag == "BigTree")
        {
            // The scale is written onto the prefab before cloning so the spawned effect takes it;
            // every later clone from that prefab keeps it too.
            fireBallEffPrefab.transform.localScale = fbEf_scale;
            fireBallEff = Instantiate(fireBallEffPrefab, transform.position, Quaternion.identity);
            Destroy(fireBallEff, fireBallEffPrefab.GetComponent<ParticleSystem>().main.duration);
            Destroy(this.gameObject);
        }
    }
    //火の玉を点滅させる処理をスタート(当たり判定を他の物に付与せず、ある程度進んでから付与する方法)
    IEnumerator shoumetu(float duration)
    {
        // Collision is off for the first second, on from 1 s to 4 s, and the shot is destroyed at
        // 5 s, so hits only happen inside that window.
        yield return new WaitForSeconds(1f);
        ballColl.enabled = true;
        yield return new WaitForSeconds(3f);
        ballColl.enabled = false;
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
