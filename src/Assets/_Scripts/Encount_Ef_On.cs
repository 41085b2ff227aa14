using UnityEngine;

public class Encount_Ef_On : MonoBehaviour
{
    public GameObject encountEffPrefab;
    private GameObject encountEff;
    public Vector3 enEf_scale = new Vector3(1f, 1f, 1f);

    // Start is called before the first frame update
    void Start()
    {
        // This resets the prefab asset's scale, so clones start at 1 until something rescales the
        // prefab.
        encountEffPrefab.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //接触したオブジェクトにタグによって処理を変える
    private void OnTriggerEnter2D(Collider2D collision)
    {
        enEf_scale = encountEffPrefab.transform.localScale; //小さくした時はそのサイズを再度指定
        if (collision.gameObject.tag == "Player")
        {
            // Only Player spawns the effect, at this object's position. It is destroyed after the
            // particle system's main duration.
            encountEff = Instantiate(encountEffPrefab, transform.position, Quaternion.identity);
            Destroy(encountEff, encountEffPrefab.GetComponent<ParticleSystem>().main.duration); //対象オブジェクトとその再生時間に設定したオブジェクトを破壊
        }
    }
}
