using UnityEngine;

/// <summary>
/// On each PPItemDrop call, with a percent-in-100 chance, spawns the item prefab at this object's
/// position and pushes it sideways by a random amount and downward.
/// </summary>
public class PlayerPlusItemDrop : MonoBehaviour {
    public GameObject PPIDPrefab; //アイテムの種類を指定する
    GameObject PPIDObj;
    Rigidbody2D PPIDRb;
    int rondam;
  	public int percent = 100; //1~100の間でランダムを設定
    // Start is called before the first frame update
    void Start() {

    }

    public void PPItemDrop() {
        // Range(1, 101) yields 1..100, so percent 100 always drops and 0 never does.
        rondam = Random.Range(1, 101);
        if (rondam <= percent) {
            PPIDObj = Instantiate(PPIDPrefab, transform.position, Quaternion.identity);
            PPIDRb = PPIDObj.GetComponent<Rigidbody2D>();
            
            // Range(-2f, -2f) always returns -2, so after the factor 250 the force runs from
            // (-500, -500) to (500, -500).
            Vector2 PPIDForce = new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, -2f));
            PPIDRb.AddForce(PPIDForce * 250f);
        }
    }
}
