/*
 * A timed shot spawner like fireBall00Generator1, but it leaves the effect and shot prefabs at
 * their own scale. Every time seconds it shows the start effect and, 0.2 seconds later, spawns
 * fireBallValue shots at this position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*チュートリアル、ノーマル第1弾ステージのボス1が2体いる時の玉の生成（方向とかはfireBall00Generator1と同じ）*/

public class fireBall00Generator2 : MonoBehaviour
{
    public GameObject fireBallPrefab;
    //fireBallを生成した時用の変数
    GameObject fireBall;
    //生成されたfireBallのrigdyBody
    Rigidbody2D fireBallRb;

    //エフェクト
    public GameObject startEffPrefab;
    GameObject startEff;

    public int fireBallValue = 1;
    public float time = 3;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Fire(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator Fire(float duration)
    {
        while (true){
            // With time 3, effects appear at 3, 6, 9 s and shots 0.2 s after each.
            yield return new WaitForSeconds(time);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(time);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(time);
            Invoke("FireBall1", 0f);
            yield return new WaitForSeconds(time);
            Invoke("FireBall1", 0f);
        }
    }

    void FireBall1()
    {
        startEff = Instantiate(startEffPrefab, transform.position, Quaternion.identity);
        // The effect clone is destroyed after the particle system's main duration, read from the
        // prefab.
        Destroy(startEff, startEffPrefab.GetComponent<ParticleSystem>().main.duration);
        Invoke("FireBall2", 0.2f);
    }

    void FireBall2()
    {
        // A fireBallValue of 0 or less gives the effect without any shot.
        for (int i = 0; i < fireBallValue; i++)
        {
            //FireBallPrefabを生成させてなおかつfireBall変数に情報を入れる
            fireBall = Instantiate(fireBallPrefab, transform.position, Quaternion.identity);
            //生成されたFireBallのスクリプト内にあるrigidbodyをコージング
            fireBallRb = fireBall.GetComponent<Rigidbody2D>();
        }
    }
}
