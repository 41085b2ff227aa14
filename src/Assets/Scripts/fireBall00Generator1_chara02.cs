/*
 * Uses the same timed firing as fireBall00Generator1, with a Spine character animation synced to
 * it. Each shot plays a one-shot attack clip with the start effect, spawns the shots 0.2 seconds
 * later, and returns to the looping idle 0.1 seconds after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;

/*fireBall00Generator1＆2のボスアニメあり機能付き*/

public class fireBall00Generator1_chara02 : MonoBehaviour
{
    public GameObject fireBallPrefab;
    //fireBallを生成した時用の変数
    private GameObject fireBall;
    //生成されたfireBallのrigdyBody
    private Rigidbody2D fireBallRb;

    //エフェクト
    public GameObject startEffPrefab;
    private GameObject startEff;

    //アニメ
    public GameObject spineAnim;
    private SkeletonAnimation charaAnim;
    private Spine.AnimationState charaState;

    public Vector3 fireBallEff_scale = new Vector3(1.0f, 1.0f, 1.0f);
    public int fireBallValue = 1;
    public float time = 3;

    public Vector3 startEff_scale = new Vector3(1.0f, 1.0f, 1.0f);

    // Start is called before the first frame update
    void Start()
    {
        // spineAnim must carry a SkeletonAnimation; charaState is cached here because FireBall1
        // and FireBall3 drive it.
        charaAnim = spineAnim.GetComponent<SkeletonAnimation>();
        charaState = charaAnim.state;
        StartCoroutine(Fire(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator Fire(float duration)
    {
        while (true){
            // There is one shot per time seconds; with time 3 the attack clip starts at 3 s, shots
            // come at 3.2 s and idle at 3.3 s, repeating every 3 s.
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
        startEffPrefab.transform.localScale = startEff_scale;
        startEff = Instantiate(startEffPrefab, transform.position, Quaternion.identity);
        Destroy(startEff, startEffPrefab.GetComponent<ParticleSystem>().main.duration);
        charaState.SetAnimation(0, "01atk", false);
        Invoke("FireBall2", 0.2f);
    }

    void FireBall2()
    {
        for (int i = 0; i < fireBallValue; i++)
        {
            // Writing the scale onto the prefab before cloning gives each clone that scale.
            fireBallPrefab.transform.localScale = fireBallEff_scale;
            //FireBallPrefabを生成させてなおかつfireBall変数に情報を入れる
            fireBall = Instantiate(fireBallPrefab, transform.position, Quaternion.identity);
            //生成されたFireBallのスクリプト内にあるrigidbodyをコージング
            fireBallRb = fireBall.GetComponent<Rigidbody2D>();
        }
        // Idle resumes on its own timer, so an attack clip longer than 0.3 seconds is cut short.
        Invoke("FireBall3", 0.1f);
    }

    void FireBall3()
    {
        charaState.SetAnimation(0, "00idle", true);
    }
}
