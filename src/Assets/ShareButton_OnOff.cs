/*
 * Activates the assigned iconObj when this component starts.
 */
using UnityEngine;

public class ShareButton_OnOff : MonoBehaviour
{

    public GameObject iconObj;

    void Start()
    {
        iconObj.SetActive(true);
    }

}
