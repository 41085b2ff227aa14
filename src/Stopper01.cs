/*
 * After waitTime seconds, fades the stopper sprite's alpha down by alphaControlTime per second. It
 * then deactivates this object's root, which also stops this coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stopper01 : MonoBehaviour
{
    public GameObject stopperGraf;
    GameObject parent;
    public float waitTime = 30f;
    private float alphaControlTime = 1f;
       
    void Start() {
        parent = transform.root.gameObject;
        StartCoroutine (StopperStart(0f));
    }

    private IEnumerator StopperStart(float duration){
        yield return new WaitForSeconds(waitTime);

        // Color is a struct, so the fade changes a local copy and writes it back every frame. From
        // alpha 1 at rate 1, the fade takes about one second.
        Color spriteColor = stopperGraf.GetComponent<SpriteRenderer>().color;
        while (spriteColor.a > 0) {
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
        parent.SetActive(false);

    }

}
