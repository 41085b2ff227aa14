/*
 * When the player enters this trigger, both collswitch objects are activated. Nothing in this
 * class turns them off again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Valve_Off : MonoBehaviour
{
    public GameObject collswitch1;
    public GameObject collswitch2;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            collswitch1.SetActive(true);
            collswitch2.SetActive(true);
        }

    }
}
