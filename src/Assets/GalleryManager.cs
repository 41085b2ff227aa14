/*
 * Shows the gallery illustrations the player has unlocked. Every frame it asks GalleryFlags for
 * each of the sixteen stored flags and activates the matching GameObject when the flag equals 1.
 * Activation is one-way: nothing here ever hides an illustration, so locked ones must start
 * inactive in the scene. The object fields are assigned in the Inspector and line up by number
 * with the flag methods.
 */
using UnityEngine;

public class GalleryManager : MonoBehaviour
{
	/// <summary>
	/// If one of these is left unassigned, the frame its flag reads 1 will throw; while the flag
	/// stays 0 the field is never touched.
	/// </summary>
	public GameObject galleryCG01;
	public GameObject galleryCG02;
	public GameObject galleryCG03;
	public GameObject galleryCG04;
	public GameObject galleryCG05;
	public GameObject galleryCG06;
	public GameObject galleryCG07;
	public GameObject galleryCG08;
	public GameObject galleryCG09;
	public GameObject galleryCG10;
	public GameObject galleryCG11;
	public GameObject galleryCG12;
	public GameObject galleryCG13;
	public GameObject galleryCG14;
	public GameObject galleryCG15;
	public GameObject galleryCG16;
	/// <summary>
	/// Last value fetched for each flag. It is overwritten every frame, so only the current frame's
	/// value matters.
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

	void start ()
	{
	}

	void Update ()
	{
		// Polling every frame means a flag set while this scene is open shows its image on the
		// next frame. Because _Throw caches positive values, an image shown once stays shown for
		// the run.
		gallery01 = GalleryFlags.GalleryFlag01_Throw ();//ビジランテのイラストフラグをもらう。
		// An exact comparison with 1: a stored value of 2 would be cached by _Throw but never
		// displayed.
		if (gallery01 == 1) {//フラグがtrueだったら
			galleryCG01.SetActive (true);//イラスト表示
		}
		gallery02 = GalleryFlags.GalleryFlag02_Throw ();//エアリアルのイラストフラグをもらう。
		if (gallery02 == 1) {//フラグがtrueだったら
			galleryCG02.SetActive (true);//イラスト表示
		}
		gallery03 = GalleryFlags.GalleryFlag03_Throw ();//バランサーのイラストフラグをもらう。
		if (gallery03 == 1) {//フラグがtrueだったら
			galleryCG03.SetActive (true);//イラスト表示
		}
		gallery04 = GalleryFlags.GalleryFlag04_Throw ();//機動兵のイラストフラグをもらう。
		if (gallery04 == 1) {//フラグがtrueだったら
			galleryCG04.SetActive (true);//イラスト表示
		}
		gallery05 = GalleryFlags.GalleryFlag05_Throw ();//ウィザードのイラストフラグをもらう。
		if (gallery05 == 1) {//フラグがtrueだったら
			galleryCG05.SetActive (true);//イラスト表示
		}
		gallery06 = GalleryFlags.GalleryFlag06_Throw ();//ミサイルのイラストフラグをもらう。
		if (gallery06 == 1) {//フラグがtrueだったら
			galleryCG06.SetActive (true);//イラスト表示
		}
		gallery07 = GalleryFlags.GalleryFlag07_Throw ();//複合機のイラストフラグをもらう。
		if (gallery07 == 1) {//フラグがtrueだったら
			galleryCG07.SetActive (true);//イラスト表示
		}
		gallery08 = GalleryFlags.GalleryFlag08_Throw ();//ラッシュのイラストフラグをもらう。
		if (gallery08 == 1) {//フラグがtrueだったら
			galleryCG08.SetActive (true);//イラスト表示
		}
		gallery09 = GalleryFlags.GalleryFlag09_Throw ();//ソードのイラストフラグをもらう。
		if (gallery09 == 1) {//フラグがtrueだったら
			galleryCG09.SetActive (true);//イラスト表示
		}
		gallery10 = GalleryFlags.GalleryFlag10_Throw ();//ウェッブのイラストフラグをもらう。
		if (gallery10 == 1) {//フラグがtrueだったら
			galleryCG10.SetActive (true);//イラスト表示
		}
		gallery11 = GalleryFlags.GalleryFlag11_Throw ();//アクロバットのイラストフラグをもらう。
		if (gallery11 == 1) {//フラグがtrueだったら
			galleryCG11.SetActive (true);//イラスト表示
		}
		gallery12 = GalleryFlags.GalleryFlag12_Throw ();//バーストマンのイラストフラグをもらう。
		if (gallery12 == 1) {//フラグがtrueだったら
			galleryCG12.SetActive (true);//イラスト表示
		}
		gallery13 = GalleryFlags.GalleryFlag13_Throw ();//バブルマンのイラストフラグをもらう。
		if (gallery13 == 1) {//フラグがtrueだったら
			galleryCG13.SetActive (true);//イラスト表示
		}
		gallery14 = GalleryFlags.GalleryFlag14_Throw ();//ハードマンのイラストフラグをもらう。
		if (gallery14 == 1) {//フラグがtrueだったら
			galleryCG14.SetActive (true);//イラスト表示
		}
		gallery15 = GalleryFlags.GalleryFlag15_Throw ();//テトラスタンドのイラストフラグをもらう。
		if (gallery15 == 1) {//フラグがtrueだったら
			galleryCG15.SetActive (true);//イラスト表示
		}
		gallery16 = GalleryFlags.GalleryFlag16_Throw ();//VWのイラストフラグをもらう。
		if (gallery16 == 1) {//フラグがtrueだったら
			galleryCG16.SetActive (true);//イラスト表示
		}
	}
}
