/*
 * Returns from the credits to TitleScene on Backspace, OkButton or CancelButton. One lets only the
 * first press through. The screen and the music tagged Audio then fade and a tap sound plays, and
 * the scene loads 0.5 seconds later, as the 0.5 s fade ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditMove2: MonoBehaviour
{
	FadeOutManager fade;

	AudioSource tapSE;
	AudioFade af;
	bool One;

	void Start()
	{
		// 名前指定でゲームオブジェクト取得
		// フェードアウト用
		this.fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
		//タップ用SE
		this.tapSE = GetComponent<AudioSource>();

		One = true;		
	}

	void Update()
	{
		if (Input.GetKey(KeyCode.Backspace) || Input.GetButton("OkButton") || Input.GetButton("CancelButton"))
		{
			if(One == true)
			{
				this.OnClick();
				One = false;
			}
		}
	}

	public void OnClick()
	{
		// ゲーム画面フェードアウト
		this.fade.StartFadeOut(0.5f);
		//SE再生
		tapSE.PlayOneShot (tapSE.clip);

		//f_audioのAudioFadeの機能追加（音楽フェードアウトさせる）
		this.af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
		af.AudioFadeOut();

		Invoke("TitleChange", 0.5f);
	}
	void TitleChange()
	{
		SceneManager.LoadScene("TitleScene");
	}
}
