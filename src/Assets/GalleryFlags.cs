/*
 * Records which of sixteen gallery illustrations and two extra-boss challenges are unlocked by
 * writing 1 under a fixed PlayerPrefs key for each item, so unlocks persist across scenes and play
 * sessions. Each item has a pair of methods. An instance _On method is called on the scene object
 * named GalleryFlags to write the key. A static _Throw method reads the key back and caches it in
 * a public static field, so readers such as the gallery screen need no instance. The two methods
 * of a pair share only their key string, so they must spell it identically.
 */
using UnityEngine;

public class GalleryFlags : MonoBehaviour
{
	private int gFlag01a;
	/// <summary>
	/// Cached result of GalleryFlag01_Throw. It starts at 0 and, being static, is shared by every
	/// instance and survives scene loads within one run; the other x fields work the same way.
	/// </summary>
	public static int gFlag01x;
	/// <summary>
	/// The value written on unlock. The gallery screen tests for exactly 1, so changing this to
	/// another positive number would set the key but leave the illustration hidden.
	/// </summary>
	private int gFlag01b = 1;
	private int gFlag02a;
	public static int gFlag02x;
	private int gFlag02b = 1;
	private int gFlag03a;
	public static int gFlag03x;
	private int gFlag03b = 1;
	private int gFlag04a;
	public static int gFlag04x;
	private int gFlag04b = 1;
	private int gFlag05a;
	public static int gFlag05x;
	private int gFlag05b = 1;
	private int gFlag06a;
	public static int gFlag06x;
	private int gFlag06b = 1;
	private int gFlag07a;
	public static int gFlag07x;
	private int gFlag07b = 1;
	private int gFlag08a;
	public static int gFlag08x;
	private int gFlag08b = 1;
	private int gFlag09a;
	public static int gFlag09x;
	private int gFlag09b = 1;
	private int gFlag10a;
	public static int gFlag10x;
	private int gFlag10b = 1;
	private int gFlag11a;
	public static int gFlag11x;
	private int gFlag11b = 1;
	private int gFlag12a;
	public static int gFlag12x;
	private int gFlag12b = 1;
	private int gFlag13a;
	public static int gFlag13x;
	private int gFlag13b = 1;
	private int gFlag14a;
	public static int gFlag14x;
	private int gFlag14b = 1;
	private int gFlag15a;
	public static int gFlag15x;
	private int gFlag15b = 1;
	private int gFlag16a;
	public static int gFlag16x;
	private int gFlag16b = 1;
	/// <summary>
	/// The two exBoss triples follow the same a, x, b pattern as the gallery flags, but under the
	/// keys ExBoss1Won and ExBoss2Won.
	/// </summary>
	private int exBoss1a;
	public static int exBoss1x;
	private int exBoss1b = 1;
	private int exBoss2a;
	public static int exBoss2x;
	private int exBoss2b = 1;

	void start ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// Writing the key is what makes the unlock persist. Calling this again rewrites the same 1, so
	/// repeated pickups of the same piece change nothing stored.
	/// </summary>
	public void GalleryFlag01_On()
	{//ビジランテのイラストフラグをtrueにする
		gFlag01a = gFlag01b;
		PlayerPrefs.SetInt ("GalleryFlags01", gFlag01b);
	}

	/// <summary>
	/// Static so callers can poll the flag without holding a GalleryFlags instance.
	/// </summary>
	static public int GalleryFlag01_Throw()
	{//ビジランテのイラストフラグを送る
		// GetInt returns 0 for a missing key, so before any unlock the test fails and the cached 0
		// is returned. Once the key holds 1, the cache becomes 1 and keeps that value for the rest
		// of the run, even if the key is later deleted.
		if (0 < PlayerPrefs.GetInt ("GalleryFlags01")) {
			gFlag01x = PlayerPrefs.GetInt ("GalleryFlags01");
		}
		// This value can be stale: it is whatever positive value was last seen, or 0 if none has
		// been.
		return gFlag01x;
	}

	public void GalleryFlag02_On()
	{//エアリアルのイラストフラグをtrueにする
		gFlag02a = gFlag02b;
		PlayerPrefs.SetInt ("GalleryFlags02", gFlag02b);
	}

	/// <summary>
	/// Same read-and-cache rule as GalleryFlag01_Throw, under the key GalleryFlags02. Flags 03 to
	/// 16 repeat it with their own numbered keys.
	/// </summary>
	static public int GalleryFlag02_Throw()
	{//エアリアルのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags02")) {
			gFlag02x = PlayerPrefs.GetInt ("GalleryFlags02");
		}
		return gFlag02x;
	}
    
	public void GalleryFlag03_On()
	{//バランサーのイラストフラグをtrueにする
		gFlag03a = gFlag03b;
		PlayerPrefs.SetInt ("GalleryFlags03", gFlag03b);
	}

	static public int GalleryFlag03_Throw()
	{//バランサーのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags03")) {
			gFlag03x = PlayerPrefs.GetInt ("GalleryFlags03");
		}
		return gFlag03x;
	}

	public void GalleryFlag04_On()
	{//機動兵のイラストフラグをtrueにする
		gFlag04a = gFlag04b;
		PlayerPrefs.SetInt ("GalleryFlags04", gFlag04b);
	}

	static public int GalleryFlag04_Throw()
	{//機動兵のイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags04")) {
			gFlag04x = PlayerPrefs.GetInt ("GalleryFlags04");
		}
		return gFlag04x;
	}

	public void GalleryFlag05_On()
	{//ウィザードのイラストフラグをtrueにする
		gFlag05a = gFlag05b;
		PlayerPrefs.SetInt ("GalleryFlags05", gFlag05b);
	}

	static public int GalleryFlag05_Throw()
	{//ウィザードのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags05")) {
			gFlag05x = PlayerPrefs.GetInt ("GalleryFlags05");
		}
		return gFlag05x;
	}

	public void GalleryFlag06_On()
	{//ミサイルのイラストフラグをtrueにする
		gFlag06a = gFlag06b;
		PlayerPrefs.SetInt ("GalleryFlags06", gFlag06b);
	}

	static public int GalleryFlag06_Throw()
	{//ミサイルのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags06")) {
			gFlag06x = PlayerPrefs.GetInt ("GalleryFlags06");
		}
		return gFlag06x;
	}

	public void GalleryFlag07_On()
	{//複合機のイラストフラグをtrueにする
		gFlag07a = gFlag07b;
		PlayerPrefs.SetInt ("GalleryFlags07", gFlag07b);
	}

	static public int GalleryFlag07_Throw()
	{//複合機のイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags07")) {
			gFlag07x = PlayerPrefs.GetInt ("GalleryFlags07");
		}
		return gFlag07x;
	}

	public void GalleryFlag08_On()
	{//ラッシュのイラストフラグをtrueにする
		gFlag08a = gFlag08b;
		PlayerPrefs.SetInt ("GalleryFlags08", gFlag08b);
	}

	static public int GalleryFlag08_Throw()
	{//ラッシュのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags08")) {
			gFlag08x = PlayerPrefs.GetInt ("GalleryFlags08");
		}
		return gFlag08x;
	}

	public void GalleryFlag09_On()
	{//ソードのイラストフラグをtrueにする
		gFlag09a = gFlag09b;
		PlayerPrefs.SetInt ("GalleryFlags09", gFlag09b);
	}

	static public int GalleryFlag09_Throw()
	{//ソードのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags09")) {
			gFlag09x = PlayerPrefs.GetInt ("GalleryFlags09");
		}
		return gFlag09x;
	}

	public void GalleryFlag10_On()
	{//ウェッブのイラストフラグをtrueにする
		gFlag10a = gFlag10b;
		PlayerPrefs.SetInt ("GalleryFlags10", gFlag10b);
	}

	static public int GalleryFlag10_Throw()
	{//ウェッブのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags10")) {
			gFlag10x = PlayerPrefs.GetInt ("GalleryFlags10");
		}
		return gFlag10x;
	}

	public void GalleryFlag11_On()
	{//アクロバットのイラストフラグをtrueにする
		gFlag11a = gFlag11b;
		PlayerPrefs.SetInt ("GalleryFlags11", gFlag11b);
	}

	static public int GalleryFlag11_Throw()
	{//アクロバットのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags11")) {
			gFlag11x = PlayerPrefs.GetInt ("GalleryFlags11");
		}
		return gFlag11x;
	}

	public void GalleryFlag12_On()
	{//バーストマンのイラストフラグをtrueにする
		gFlag12a = gFlag12b;
		PlayerPrefs.SetInt ("GalleryFlags12", gFlag12b);
	}

	static public int GalleryFlag12_Throw()
	{//バーストマンのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags12")) {
			gFlag12x = PlayerPrefs.GetInt ("GalleryFlags12");
		}
		return gFlag12x;
	}

	public void GalleryFlag13_On()
	{//バブルマンのイラストフラグをtrueにする
		gFlag13a = gFlag13b;
		PlayerPrefs.SetInt ("GalleryFlags13", gFlag13b);
	}

	static public int GalleryFlag13_Throw()
	{//バブルマンのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags13")) {
			gFlag13x = PlayerPrefs.GetInt ("GalleryFlags13");
		}
		return gFlag13x;
	}

	public void GalleryFlag14_On()
	{//ハードマンのイラストフラグをtrueにする
		gFlag14a = gFlag14b;
		PlayerPrefs.SetInt ("GalleryFlags14", gFlag14b);
	}

	static public int GalleryFlag14_Throw()
	{//ハードマンのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags14")) {
			gFlag14x = PlayerPrefs.GetInt ("GalleryFlags14");
		}
		return gFlag14x;
	}

	public void GalleryFlag15_On()
	{//テトラスタンドのイラストフラグをtrueにする
		gFlag15a = gFlag15b;
		PlayerPrefs.SetInt ("GalleryFlags15", gFlag15b);
	}

	static public int GalleryFlag15_Throw()
	{//テトラスタンドのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags15")) {
			gFlag15x = PlayerPrefs.GetInt ("GalleryFlags15");
		}
		return gFlag15x;
	}

	public void GalleryFlag16_On()
	{//VWのイラストフラグをtrueにする
		gFlag16a = gFlag16b;
		PlayerPrefs.SetInt ("GalleryFlags16", gFlag16b);
	}

	static public int GalleryFlag16_Throw()
	{//VWのイラストフラグを送る
		if (0 < PlayerPrefs.GetInt ("GalleryFlags16")) {
			gFlag16x = PlayerPrefs.GetInt ("GalleryFlags16");
		}
		return gFlag16x;
	}

	/// <summary>
	/// Marks the first extra-boss challenge as available by writing 1 under ExBoss1Won, the same
	/// way the gallery unlocks are written.
	/// </summary>
	public void ExBoss1Won_On()
	{//フォルテ（VS1）への挑戦可能フラグをtrueにする
		exBoss1a = exBoss1b;
		PlayerPrefs.SetInt ("ExBoss1Won", exBoss1b);
	}

	/// <summary>
	/// Returns 0 until ExBoss1Won holds a positive value, then the cached value from then on.
	/// </summary>
	static public int ExBoss1Won_Throw()
	{//フォルテ（VS1）への挑戦可能フラグを送る
		if (0 < PlayerPrefs.GetInt ("ExBoss1Won")) {
			exBoss1x = PlayerPrefs.GetInt ("ExBoss1Won");
		}
		return exBoss1x;
	}

	/// <summary>
	/// Same as ExBoss1Won_On, but for the second challenge and the key ExBoss2Won.
	/// </summary>
	public void ExBoss2Won_On()
	{//フォルテ（VS2）への挑戦可能フラグをtrueにする
		exBoss2a = exBoss2b;
		PlayerPrefs.SetInt ("ExBoss2Won", exBoss2b);
	}

	/// <summary>
	/// Reads and caches ExBoss2Won by the same rule as the other _Throw methods.
	/// </summary>
	static public int ExBoss2Won_Throw()
	{//フォルテ（VS2）への挑戦可能フラグを送る
		if (0 < PlayerPrefs.GetInt ("ExBoss2Won")) {
			exBoss2x = PlayerPrefs.GetInt ("ExBoss2Won");
		}
		return exBoss2x;
	}
}
