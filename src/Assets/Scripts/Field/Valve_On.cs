/*
 * Keeps both collswitch objects active except while the player is inside this trigger. They start
 * active, are hidden when the player enters, and come back when the player exits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Valve_On : MonoBehaviour
{
    public GameObject collswitch1;
    public GameObject collswitch2;

    /// <summary>
    /// Forces both objects active at start, whatever state they had in the scene.
    /// </summary>
    void Start(){
        collswitch1.SetActive(true);
        collswitch2.SetActive(true);

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            collswitch1.SetActive(false);
            collswitch2.SetActive(false);
        }

    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            collswitch1.SetActive(true);
            collswitch2.SetActive(true);
        }
    }


}
