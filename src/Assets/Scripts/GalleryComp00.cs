/*
 * Updates a gallery screen on Start from GalleryFlags. When the sixteen gallery flag values sum to
 * exactly 16, it switches Font1 off and CompGraph and Font2 on. Separately, it shows each
 * extra-boss graphic whose won flag is 1. Values are read once, so the screen reflects the flags
 * as they were at Start.
 */
using UnityEngine;

public class GalleryComp00 : MonoBehaviour {
    public GameObject CompGraph;
    public GameObject Font1;
    public GameObject Font2;
    public GameObject exBossGraph1;
    public GameObject exBossGraph2;

    private int gallery01;
    private int gallery02;
    private int gallery03;
    private int gallery04;

    private int gallery05;
    private int gallery06;
    private int gallery07;
    private int gallery08;

    private int gallery09;
    private int gallery10;
    private int gallery11;
    private int gallery12;

    private int gallery13;
    private int gallery14;
    private int gallery15;
    private int gallery16;

    private int allGalleryComp;
    private int exBoss1;
    private int exBoss2;

    private void Start() {
        gallery01 = GalleryFlags.GalleryFlag01_Throw();
        gallery02 = GalleryFlags.GalleryFlag02_Throw();
        gallery03 = GalleryFlags.GalleryFlag03_Throw();
        gallery04 = GalleryFlags.GalleryFlag04_Throw();

        gallery05 = GalleryFlags.GalleryFlag05_Throw();
        gallery06 = GalleryFlags.GalleryFlag06_Throw();
        gallery07 = GalleryFlags.GalleryFlag07_Throw();
        gallery08 = GalleryFlags.GalleryFlag08_Throw();

        gallery09 = GalleryFlags.GalleryFlag09_Throw();
        gallery10 = GalleryFlags.GalleryFlag10_Throw();
        gallery11 = GalleryFlags.GalleryFlag11_Throw();
        gallery12 = GalleryFlags.GalleryFlag12_Throw();

        gallery13 = GalleryFlags.GalleryFlag13_Throw();
        gallery14 = GalleryFlags.GalleryFlag14_Throw();
        gallery15 = GalleryFlags.GalleryFlag15_Throw();
        gallery16 = GalleryFlags.GalleryFlag16_Throw();

        // Example: sixteen values of 1 total 16 and pass the check, while a single 0 gives 15 and
        // skips it.
        allGalleryComp = gallery01 + gallery02 + gallery03 + gallery04 +
                        gallery05 + gallery06 + gallery07 + gallery08 +
                        gallery09 + gallery10 + gallery11 + gallery12 +
                        gallery13 + gallery14 + gallery15 + gallery16;
        Debug.Log("GalleryGet" + allGalleryComp);

        exBoss1 = GalleryFlags.ExBoss1Won_Throw();
        exBoss2 = GalleryFlags.ExBoss2Won_Throw();

        // The completion swap and the two extra-boss checks are independent, so any mix of the
        // three can apply.
        if (allGalleryComp == 16) {
            Font1.SetActive(false);
            CompGraph.SetActive(true);
            Font2.SetActive(true);
        }

        // The flag is compared with 1, so any other value leaves the graphic as set in the scene.
        if (exBoss1 == 1) {
            exBossGraph1.SetActive(true);
        }

        if (exBoss2 == 1) {
            exBossGraph2.SetActive(true);
        }
    }
}
