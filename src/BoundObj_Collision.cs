/*
 * Turns this object's collider off once the Player has stayed in contact for timeToFall seconds,
 * and turns it back on two seconds later. Ending contact before then restarts the count.
 */
using UnityEngine;

public class BoundObj_Collision : MonoBehaviour
{
    Collider2D boundColl;
    float totalTime;
    float timeToFall = 3f;
    // Start is called before the first frame update
    void Start()
    {
        boundColl = GetComponent<Collider2D> ();
    }
    
    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionStay2D(Collision2D collision){
        if (collision.gameObject.tag == "Player") {
            totalTime += Time.deltaTime;
            if(totalTime >= timeToFall){
                boundColl.enabled = false;
                Debug.Log("オフ");
                Invoke("throughOff", 2f);
            }
        }
    }

    void OnCollisionExit2D(Collision2D collision){
        if (collision.gameObject.tag == "Player") {
            totalTime = 0;
        }
    }

    void throughOff(){
        // Clearing the timer here means that once the collider is back on, the Player needs
        // another full timeToFall of contact before it drops again.
        totalTime = 0;
        boundColl.enabled = true;
        Debug.Log("オン");
    }
}
