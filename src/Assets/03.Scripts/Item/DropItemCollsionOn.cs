/*
 * Keeps this object's 2D collider off for its first 0.1 seconds, then turns it on.
 */
using UnityEngine;

public class DropItemCollsionOn : MonoBehaviour {

	Collider2D Coll;

	void Start () {

        Coll = GetComponent<Collider2D>();

        Coll.enabled = false;
        Invoke("CollsionOn", 0.1f);
    }

	void CollsionOn()
    {
        Coll.enabled = true;
    }
}
