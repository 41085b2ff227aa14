/*
 * Rolls once in Start how many apple prefabs to spawn. Every hit from a Player, SubPlayer or
 * PlayerFireball then spawns that same count, and each apple is moved to a random spot and tilted.
 */
using UnityEngine;

public class AppleGenerator : MonoBehaviour {
	public GameObject applePrefab;
    GameObject apple;
    Rigidbody2D appleRb;
	int apple_dropValue;

	// ドロップ最小数
	public int apple_min = 5;

	// ドロップ最大数
	public int apple_max = 7;
 
	// Use this for initialization
	void Start () {
		// The int overload of Random.Range excludes its upper bound, hence the +1: with 5 and 7
		// the count is 5, 6 or 7.
		apple_dropValue = Random.Range(apple_min, apple_max + 1);
	}
 	
	// ボールが当たった時
	void OnCollisionEnter2D(Collision2D collision){
		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer" || collision.gameObject.tag == "PlayerFireball"){
     		for (int i = 0; i < apple_dropValue; i++) {
	            apple = Instantiate(applePrefab, transform.position, Quaternion.identity);
	            appleRb = apple.GetComponent<Rigidbody2D>();

				// The upper bounds are exclusive: x is -7..6, y is 11 or 12, and the tilt is
				// -60..59 degrees. The new position replaces the spawn point given to Instantiate.
				int apple_x = Random.Range(-7, 7);
				int apple_y = Random.Range(11, 13);
                int apple_rot = Random.Range(-60, 60);
				apple.transform.position = new Vector2(apple_x, apple_y);
                apple.transform.Rotate(new Vector3(0, 0, apple_rot));
    			}
		}
	}
}
