/*
 * An enemy shot spawner with an opening delay and an uneven rhythm. After startFireTime it fires
 * three shots rapidFireTime apart, then repeats a pattern whose last gap is nextFireTime. Each
 * shot shows a start effect and spawns fireBallValue scaled shots 0.2 seconds later; StopFire ends
 * it by deactivating the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*チュートリアル、ノーマル第1弾ステージの雑魚敵用のfireBallジェネレーター*/

public class fireBall01Generator : MonoBehaviour
{
    public GameObject fireBallPrefab;
    //firBall00ｔｒを生成した時用の変数
    GameObject fireBall;
    Rigidbody2D fireBallRb;

    //エフェクト
    public GameObject startEffPrefab;
    GameObject startEff;

    public Vector3 fireBallEff_scale = new Vector3(1.0f, 1.0f, 1.0f);
    public Vector3 startEff_scale = new Vector3(1.0f, 1.0f, 1.0f);

    public int fireBallValue = 1;
    public float startFireTime = 7;
    public float rapidFireTime = 1;
    public float nextFireTime = 4;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Fire(startFireTime));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator Fire(float duration)
    {
        yield return new WaitForSeconds(duration);
        while (true){
            // With the defaults 7, 1 and 4, shots start at 8, 9, 10, 14, 15, 16, 17, 21 s. After
            // the first three they come in runs of four, one second apart, with four-second gaps.
            yield return new WaitForSeconds(rapidFireTime);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(rapidFireTime);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(rapidFireTime);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(nextFireTime);
            Invoke("FireBall1", 0f);
        }
    }

    void FireBall1()
    {
        startEffPrefab.transform.localScale = startEff_scale;
        startEff = Instantiate(startEffPrefab, transform.position, Quaternion.identity);
        Destroy(startEff, startEffPrefab.GetComponent<ParticleSystem>().main.duration);
        Invoke("FireBall2", 0.2f);
    }
    void FireBall2()
    {
        for (int i = 0; i < fireBallValue; i++)
        {
            fireBallPrefab.transform.localScale = fireBallEff_scale;
            //FireBallPrefabを生成させてなおかつfireBall変数に情報を入れる
            fireBall = Instantiate(fireBallPrefab, transform.position, Quaternion.identity);
            //生成されたFireBallのスクリプト内にあるrigidbodyをコージング
            fireBallRb = fireBall.GetComponent<Rigidbody2D>();
            Vector2 qq = new Vector2(Random.Range(0.0f, 0.0f), Random.Range(0.0f, 0.0f));
            fireBallRb.AddForce(qq * 0.0f);
        }
    }

    //ジェネレーターを停止させる関数
    public void StopFire()
    {
        // Deactivating the object stops the Fire coroutine; Start does not run again, so
        // reactivating the object will not resume firing.
        this.gameObject.SetActive(false);
    }
}
