/*
 * When the Player enters this trigger, spawns the special-attack prefab with a percent-in-100
 * chance and pushes it downward with a random sideways part. After a successful drop it destroys
 * every object tagged SpAtDropFlag.
 */
using UnityEngine;

public class SpAttackDrop : MonoBehaviour {
    public GameObject spAtPrefab; //アイテムの種類を指定する
    GameObject spAtObj;
    Rigidbody2D spAtRb;
    int rondam;
	public GameObject spAtDes;
    GameObject[] allDes;
  	public int percent = 5; //1~100の間でランダムを設定
    // Start is called before the first frame update
    void Start() {

    }

    void OnTriggerEnter2D(Collider2D spAtTri) {
        if (spAtTri.gameObject.tag == "Player") {
            // With the default percent of 5, rolls 1..5 drop, which is a 5% chance per entry.
            rondam = Random.Range(1, 101);
            if (rondam <= percent) {
                spAtObj = Instantiate(spAtPrefab, transform.position, Quaternion.identity);
                spAtRb = spAtObj.GetComponent<Rigidbody2D>();
                
                // The vertical part is fixed at -2, so the item always starts with a -500 vertical
                // force.
                Vector2 spAtForce = new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, -2f));
                spAtRb.AddForce(spAtForce * 250f);

				// Object.Destroy takes effect at the end of the frame, so the objects found here
				// still exist for the rest of this call.
				allDes = GameObject.FindGameObjectsWithTag("SpAtDropFlag");
        		foreach (GameObject allDesGo in allDes) {
          			Destroy(allDesGo);
        		}
            }
        }
    }
}
