/*
 * Plays the clip of the object's first AudioSource at once and the second one's clip 2.5 s later.
 * The object needs at least two AudioSource components, which are taken in component order.
 */
using System.Collections;
using UnityEngine;
public class EncountEventSE : MonoBehaviour {

    private AudioSource SE1;
    private AudioSource SE2;

    private void Start() {
        AudioSource[] audioSources = GetComponents<AudioSource>();
        SE1 = audioSources[0];
        SE2 = audioSources[1];

        StartCoroutine(SE_Start(0));
    }

    private IEnumerator SE_Start(float duration) {
        SE1.PlayOneShot(SE1.clip);
        yield return new WaitForSeconds(2.5f);

        SE2.PlayOneShot(SE2.clip);
    }
}
