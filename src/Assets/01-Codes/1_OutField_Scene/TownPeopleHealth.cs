/*
 * Controls a townsperson that scatters dropped items when the Player bumps it and lets contact
 * pass through after a long push. Each Player collision calls ItemDrop. Staying in contact with
 * Player or SubPlayer adds up time, and at 3 seconds the collider is switched off. Two seconds
 * later throughOff resets the timer and turns the collider back on.
 */
using UnityEngine;

public class TownPeopleHealth : MonoBehaviour
{
	public GameObject townPeople;
	private GameObject parent;
	private Collider2D enemyColl;
    private float totalTime = 0f; 
    private float timeToFall = 3f;
	public GameObject dropItemPrefab;
	private Rigidbody2D dropItemRb;
	private GameObject dropItem;
	public int dropItemValue = 6;

	void Start()
	{
		parent = transform.root.gameObject;
        enemyColl = GetComponent<Collider2D>();
	}

	void OnCollisionEnter2D(Collision2D collision)
    {
		if (collision.gameObject.tag == "Player")
		{
			Invoke("ItemDrop", 0);
		}
    }

	void OnCollisionStay2D(Collision2D collision)
    {
		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
		{
			totalTime += Time.deltaTime;
			if(totalTime >= timeToFall){
				// 衝突判定オフ
				enemyColl.enabled = false;
				Debug.Log("オフ");
				Invoke("throughOff", 2);
			}
		}
    }

	void OnCollisionExit2D(Collision2D collision)
    {
		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
		{
			totalTime = 0f;
		}
    }

	void throughOff()
	{
		totalTime = 0f;
		// 衝突判定オン
        enemyColl.enabled = true;
		Debug.Log("オン");
	}

	void ItemDrop()
	{
       for (int s = 0; s < dropItemValue; s++){
			dropItem = Instantiate(dropItemPrefab, transform.position, Quaternion.identity);
        	dropItemRb = dropItem.GetComponent<Rigidbody2D>();
     		// Each of the dropItemValue clones (6 by default) gets a random push; after the 250
     		// multiplier, x spans -750 to 750 and y spans -250 to 250.
     		Vector2 force1 = new Vector2(Random.Range(-3f, 3f), Random.Range(-1f, 1f));
        	dropItemRb.AddForce(force1 * 250f);
	   }
	}
}
