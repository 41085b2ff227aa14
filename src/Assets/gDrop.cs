/*
 * gGetItemDrop spawns the item prefab here with a chance of percent in 100 and pushes its
 * Rigidbody2D sideways and down.
 */
using UnityEngine;

public class gDrop : MonoBehaviour
{
	public GameObject 	gGetFlagItemPrefab;
    private GameObject  gGetFlagItemObj;
	private Rigidbody2D	gGetFlagItemRb;
	private float		rondam;
	public float		percent = 100f;

	void Start ()
	{	
	}
    
	public void gGetItemDrop ()
	{
		//ドロップ
		rondam = Random.Range(0f, 100f);
		// At the default 100 every call drops; at 30, roughly three calls in ten do.
		if (rondam <= percent)
		{
			gGetFlagItemObj = Instantiate(gGetFlagItemPrefab,
			                                 transform.position,
			                                 Quaternion.identity);
			gGetFlagItemRb = gGetFlagItemObj.GetComponent<Rigidbody2D>();
			
			Vector2 dropItemDir = new Vector2(Random.Range(-2f, 2f), Random.Range(-2f, -2f));
			// After scaling by 250, x falls between -500 and 500 and y is -500.
			gGetFlagItemRb.AddForce(dropItemDir * 250f);
		}
		return;
	}
}
