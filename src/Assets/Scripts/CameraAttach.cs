/*
 * Attaches this object to the main camera as a child, then destroys it after wait seconds, 3 by
 * default.
 */
using System.Collections;
using UnityEngine;

public class CameraAttach : MonoBehaviour {
    private GameObject cameraAttach;
    public float wait = 3f;//ウェイト時間設定

    private void Start() {
        cameraAttach = GameObject.Find("Main Camera");
        
        transform.parent = cameraAttach.transform;//親オブジェクトに設定
        // Setting the parent keeps the world position, so this snap is needed.
        transform.position = cameraAttach.transform.position;//位置を合わせる
        StartCoroutine(EventStart(0));
    }

    private IEnumerator EventStart(float duration) {
        yield return new WaitForSeconds(wait);

        Destroy(gameObject);
    }
}
