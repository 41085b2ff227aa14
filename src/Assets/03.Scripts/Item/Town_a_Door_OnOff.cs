/*
 * Deactivates the linked door object whenever doorOff is called.
 */
using UnityEngine;

public class Town_a_Door_OnOff : MonoBehaviour
{
    public GameObject doorObj;

    //鍵を取ったら扉を消す
    public void doorOff(){
        doorObj.SetActive(false);
    }
}
