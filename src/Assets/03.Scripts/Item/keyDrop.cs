/*
 * When the player enters this trigger, spawns a key by a percent chance, pushes it away, and
 * removes every object tagged KeyDropFlag.
 */
using UnityEngine;
using UnityEngine.UI;

public class keyDrop : MonoBehaviour {

    public GameObject keyPrefab;
    GameObject keyObj;
    Rigidbody2D keyRb;

    int rondam;
    public GameObject keyDes;
    GameObject[] allDes;


    void Start () {
		
	}

    public int percent = 5;
	
	void OnTriggerEnter2D(Collider2D keyTri)
	{
        if (keyTri.gameObject.tag == "Player")
		{
            // Integer Range excludes its upper bound, so this is 1 to 100 and a percent of 5
            // succeeds on rolls 1 to 5.
            rondam = Random.Range(1, 101);
            if (rondam <= percent)
            {
                keyObj = Instantiate(keyPrefab, transform.position, Quaternion.identity);
                keyRb = keyObj.GetComponent<Rigidbody2D>();

                // The vertical range is -2 to -2, so the push always points down.
                Vector2 direction = new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, -2f));
                keyRb.AddForce(direction * 250);

                allDes = GameObject.FindGameObjectsWithTag("KeyDropFlag");
                foreach (GameObject allDestSelect in allDes)
                {
                    Destroy(allDestSelect);
                }
            }
		}
	}
}
