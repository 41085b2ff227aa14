/*
 * An enemy shot that chases PlayerBall every frame in a straight line and bursts into an effect on
 * touching the player or a sub-player. Its collider is held off at first, then turned on for a
 * window before the shot removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*チュートリアル、ノーマル第1弾ステージの雑魚敵のときの玉が目標をサーチして正確に当たるタイプ*/

public class fireBall01Controller : MonoBehaviour
{
    Collider2D ballColl; // ボールのコライダー
    GameObject targetObj; // 発射先となるターゲットオブジェクト

    public float speed; // 進む速度

    Vector3 playerPos;//playerBallの位置情報受け取り用
    //エフェクト
    public GameObject fireBallEffPrefab;
    GameObject fireBallEff;
    public Vector3 fbEf_scale = new Vector3(1.0f, 1.0f, 1.0f);

    // Start is called before the first frame update
    void Start()
    {
        targetObj = GameObject.Find("PlayerBall");
        ballColl = gameObject.GetComponent<Collider2D>();
        ballColl.enabled = false;

        //火の玉を点滅させる処理をスタート(当たり判定を他の物に付与せず、ある程度進んでから付与する方法)
        StartCoroutine(shoumetu(0f));
    }

    private void Update()
    {
        // MoveTowards steps at most speed * deltaTime, so speed is units per second, toward the
        // target's current x and y; assigning a Vector2 sets z to 0.
        transform.position = Vector2.MoveTowards(transform.position, new Vector2(targetObj.transform.position.x, targetObj.transform.position.y), speed * Time.deltaTime);
    }

    //当たった時にこの炎の弾を消す処理
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
        {
            fireBallEffPrefab.transform.localScale = fbEf_scale;
            fireBallEff = Instantiate(fireBallEffPrefab, transform.position, Quaternion.identity);
            Destroy(fireBallEff, fireBallEffPrefab.GetComponent<ParticleSystem>().main.duration);
            Destroy(this.gameObject);
        }
    }
    //火の玉を点滅させる処理をスタート(当たり判定を他の物に付与せず、ある程度進んでから付与する方法)
    IEnumerator shoumetu(float duration)
    {
        // The collider is off until 0.3 s, on from 0.3 to 4.0 s (0.7 + 3), and off for the last
        // second; the shot is destroyed at 5.0 s.
        yield return new WaitForSeconds(0.3f);
        ballColl.enabled = true;
        yield return new WaitForSeconds(0.7f);
        yield return new WaitForSeconds(3f);
        ballColl.enabled = false;
        yield return new WaitForSeconds(1f);
        Destroy(this.gameObject);
    }
}
