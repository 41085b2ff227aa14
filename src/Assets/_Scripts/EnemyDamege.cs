/*
 * Spawns a hit effect at every contact point when the player ball or a sub-player collides, and
 * destroys each copy after its particle system's set duration; Start resets the prefab's scale to
 * 1.
 */
using UnityEngine;

public class EnemyDamege : MonoBehaviour
{
    public GameObject damegeEffPrefab;
    private GameObject damegeEff;

    public Vector3 daEf_scale = new Vector3(1f, 1f, 1f);

    // Start is called before the first frame update
    void Start()
    {
        damegeEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Records the prefab's current scale on every collision, before the tag is checked.
        daEf_scale = damegeEffPrefab.transform.localScale; //小さくした時はそのサイズを再度指定
        //接触したオブジェクトにタグによって処理を変える
        if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
        {
            foreach (ContactPoint2D ContactPosDame in collision.contacts) //接触したオブジェクトの情報をContactPonint2D型で読み込み
            {
                damegeEff = Instantiate(damegeEffPrefab, ContactPosDame.point, Quaternion.identity);
                Destroy(damegeEff, damegeEffPrefab.GetComponent<ParticleSystem>().main.duration); //対象オブジェクトとその再生時間に設定したオブジェクトを破壊
            }
        }
    }
}
