/*
 * Hides stopperGraph on Start when gallery flag 09 equals 1; any other value leaves it as set.
 */
using UnityEngine;

public class GalleryComp02 : MonoBehaviour {
    public GameObject stopperGraph;

    private int gallery09;

    private void Start() {
        gallery09 = GalleryFlags.GalleryFlag09_Throw();
        if (gallery09 == 1) {
            stopperGraph.SetActive(false);
        }
    }
}
