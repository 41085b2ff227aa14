/*
 * Cycles a stopper sprite. It stays visible for 14 s, then fades out and is hidden. From then on
 * it repeats forever: hidden for respawnTime seconds, faded in, shown for 13 s, faded out again.
 * One local Color copy is carried through every loop, so each fade starts from the alpha where the
 * previous one stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stopper02 : MonoBehaviour
{
    public GameObject stopperGraf;
    public float respawnTime = 17f;
    private float alphaControlTime = 1f;
 
    void Start() {
        StartCoroutine (StopperStart(0f));
    }

    private IEnumerator StopperStart(float duration){
        // The color is read before the 14 s wait, so any change made to the sprite's color during
        // that wait is overwritten by the fade.
        Color spriteColor = stopperGraf.GetComponent<SpriteRenderer>().color;
        yield return new WaitForSeconds(14f);
        while (spriteColor.a > 0) {
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }

        // This coroutine keeps running after stopperGraf is hidden only if this component sits on
        // a different object that stays active.
        stopperGraf.SetActive(false);

        while(true){
            yield return new WaitForSeconds (respawnTime);
            stopperGraf.SetActive(true);

            // A fade can overshoot slightly, ending just above 1 or just below 0, and the next
            // fade starts from that value.
            while (spriteColor.a < 1) {
                spriteColor.a += Time.deltaTime * alphaControlTime;
                stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
                yield return null;
            }

            yield return new WaitForSeconds(13f);

            while (spriteColor.a > 0) {
                spriteColor.a -= Time.deltaTime * alphaControlTime;
                stopperGraf.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
                yield return null;
            }
            stopperGraf.SetActive(false);
        }
    }
}
