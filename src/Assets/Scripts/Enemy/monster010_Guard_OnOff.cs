/*
 * Shows or hides the guard object. EnemyMove02 calls GuardOn at each stop and GuardOff when it
 * moves on.
 */
using UnityEngine;
using Spine;
using Spine.Unity;


public class monster010_Guard_OnOff : MonoBehaviour
{
    public GameObject guradObj;

    public void GuardOn(){
        guradObj.SetActive(true);
    }

    public void GuardOff(){
        guradObj.SetActive(false);
    }

}
