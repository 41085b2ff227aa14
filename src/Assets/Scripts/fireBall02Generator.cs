/*
 * Spawns shots only on request: each SpAttackGo call waits time seconds, shows a start effect,
 * then spawns fireBallValue scaled shots at this position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*チュートリアル、ノーマル第１弾ステージ最終綱引きボスステージの時にコストが7以上になるとプレイヤーが進化して出て来る火の玉のジェネレーター*/

public class fireBall02Generator : MonoBehaviour
{
    public GameObject fireBallPrefab;
    //fireBallを生成した時用の変数
    private GameObject fireBall;
    //生成されたfireBallのrigdyBody
    private Rigidbody2D fireBallRb;

    //エフェクト
    public GameObject startEffPrefab;
    private GameObject startEff;

    public Vector3 fireBallEff_scale = new Vector3(1.0f, 1.0f, 1.0f);
    public int fireBallValue = 1;
    public float time = 1;

    public Vector3 startEff_scale = new Vector3(1.0f, 1.0f, 1.0f);
 
    void Start()
    {
    }

    /// <summary>
    /// Each call starts its own coroutine, so calls made close together each produce their own shot
    /// group, time seconds after that call.
    /// </summary>
    public void SpAttackGo()
    {
        StartCoroutine(Fire(0f));
    }

    IEnumerator Fire(float duration)
    {
        yield return new WaitForSeconds(time);
        Invoke("FireBall1", 0f);
    }

    void FireBall1()
    {
        startEffPrefab.transform.localScale = startEff_scale;
        startEff = Instantiate(startEffPrefab, transform.position, Quaternion.identity);
        Destroy(startEff, startEffPrefab.GetComponent<ParticleSystem>().main.duration);
        Invoke("FireBall2", 0f);
    }

    void FireBall2()
    {
        for (int i = 0; i < fireBallValue; i++)
        {
            // The scale is set on the prefab before cloning; the clone takes it, and later clones
            // keep it until it is changed.
            fireBallPrefab.transform.localScale = fireBallEff_scale;
            //FireBallPrefabを生成させてなおかつfireBall変数に情報を入れる
            fireBall = Instantiate(fireBallPrefab, transform.position, Quaternion.identity);
            //生成されたFireBallのスクリプト内にあるrigidbodyをコージング
            fireBallRb = fireBall.GetComponent<Rigidbody2D>();
        }
    }
}
