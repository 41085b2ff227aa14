/*
 * Pickup trigger for gallery piece 6. On entry by a Player or SubPlayer it writes flag 06 and
 * plays the piece-get effect chosen for the system language.
 */
using UnityEngine;

public class gGetFlag06 : MonoBehaviour
{
	private GalleryFlags GF;
	private PieceGet pGet_en;
	private PieceGet pGet_jp;
	private PieceGet pGet_cnS;
	private PieceGet pGet_cnT;
	private PieceGet	pGet;

	void Start()
	{
		// GalleryFlags is found by object name, so its scene object must be named exactly that for
		// the unlock call to work.
		GF = GameObject.Find ("GalleryFlags").GetComponent<GalleryFlags>();
		pGet_en = GameObject.Find ("PieceGetImage_en").GetComponent<PieceGet>();
		pGet_jp = GameObject.Find ("PieceGetImage_jp").GetComponent<PieceGet>();
		pGet_cnS = GameObject.Find ("PieceGetImage_cnS").GetComponent<PieceGet>();
		pGet_cnT = GameObject.Find ("PieceGetImage_cnT").GetComponent<PieceGet>();
		pGet = pGet_en;
		if (Application.systemLanguage == SystemLanguage.Japanese){
			pGet = pGet_jp;
		}	
		if (Application.systemLanguage == SystemLanguage.ChineseSimplified){
			pGet = pGet_cnS;
		}	
		if (Application.systemLanguage == SystemLanguage.ChineseTraditional){
			pGet = pGet_cnT;
		}	
	}

	void OnTriggerEnter2D (Collider2D itemTri)
	{
		if (itemTri.gameObject.tag == "Player" || itemTri.gameObject.tag == "SubPlayer") {
			GF.GalleryFlag06_On();
			pGet.PieceGetEffect ();
			Debug.Log ("ピース6ゲット");
		}
	}
}
