using UnityEngine;

// public GameObjectで対象を指定
// そこからRigidbody2DのGravityHoge以下の変数を変更することで変更可能
// minとmaxに値を入れることで、範囲内からランダムに取得しての設定を行うように実装してあります
public class GravityControl : MonoBehaviour
{
    public GameObject obj;
    Rigidbody2D rb;

    public float min;
    public float max;


    // Start is called before the first frame update
    void Start(){
        rb = obj.GetComponent<Rigidbody2D>();
        // Float Range includes both ends, so min equal to max gives a fixed gravity. This is set
        // once at Start.
        float GravityRnd = Random.Range(min, max);
        rb.gravityScale = GravityRnd;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
