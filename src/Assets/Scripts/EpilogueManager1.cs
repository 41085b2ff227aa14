/*
 * Counts collected gallery entries on Start by summing sixteen values from GalleryFlags. When the
 * sum is exactly 16, it activates a button and its icon. Nothing here deactivates them, so
 * otherwise their state stays as set in the scene.
 */
using UnityEngine;

public class EpilogueManager1 : MonoBehaviour {
    public GameObject botton;
    public GameObject bottonIcon_winXb;

    /// <summary>
    /// These hold the sixteen flag values, read once in Start and not refreshed later.
    /// </summary>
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

        // Example: fifteen flags of 1 and one of 0 give 15, which fails the check below.
        allGalleryComp = gallery01 + gallery02 + gallery03 + gallery04 +
                        gallery05 + gallery06 + gallery07 + gallery08 +
                        gallery09 + gallery10 + gallery11 + gallery12 +
                        gallery13 + gallery14 + gallery15 + gallery16;
        Debug.Log("GalleryGet" + allGalleryComp);

        // This is an exact match, so any total other than 16 leaves both objects untouched.
        if (allGalleryComp == 16) {
            botton.SetActive(true);
            bottonIcon_winXb.SetActive(true);
        }
  }
}
