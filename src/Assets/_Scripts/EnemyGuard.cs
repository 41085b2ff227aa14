/*
 * Plays a guard effect at each contact point when the player ball or a sub-player strikes, and
 * removes each copy after the particle system's set duration; Start restores the prefab's scale to
 * 1.
 */
using UnityEngine;

public class EnemyGuard : MonoBehaviour
{

    public GameObject guardEffPrefab;
    private GameObject guardEff;

    public Vector3 guEf_scale = new Vector3(1f, 1f, 1f);

    // Start is called before the first frame update
    void Start()
    {
        guardEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Copies the prefab's current scale on any collision, before the tag check.
        guEf_scale = guardEffPrefab.transform.localScale; //小さくした時はそのサイズを再度指定
        //接触したオブジェクトにタグによって処理を変える
        if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
        {
            foreach (ContactPoint2D ContactPosGuard in collision.contacts) //接触したオブジェクトの情報をContactPonint2D型で読み込み
            {
                guardEff = Instantiate(guardEffPrefab, ContactPosGuard.point, Quaternion.identity);
                Destroy(guardEff, guardEffPrefab.GetComponent<ParticleSystem>().main.duration); //対象オブジェクトとその再生時間に設定したオブジェクトを破壊
            }
        }
    }
}
