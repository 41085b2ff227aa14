/*
 * Holding Backspace, OkButton or CancelButton fades to black, plays the tap sound, fades the BGM
 * and returns to TitleScene. One latch allows a single trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GalleryMove2 : MonoBehaviour
{
	FadeOutManager fade;
	AudioSource tapSE;

    // BGMのフェードに使用するAudioFade
    AudioFade af;

	//1回呼ぶスイッチを用意
	private bool One;

	void Start()
	{
		fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
		tapSE = GetComponent<AudioSource>();

		//スイッチをオン
		One = true;
	}

	// Update is called once per frame
	void Update()
	{
        if (Input.GetKey (KeyCode.Backspace) || Input.GetButton ("OkButton") || Input.GetButton ("CancelButton"))
		{
			if (One)
			{
				OnClick();

				//スイッチをオフに切り替え
				One = false;
			}
		}
	}

	public void OnClick()
	{
		// The 0.5-second fade matches the Invoke delay below, so the screen is fully dark when
		// TitleScene loads.
		fade.StartFadeOut(0.5f);

		tapSE.PlayOneShot(tapSE.clip);

		//フェードオブジェクトを探して、そこにくっついているBGM用のAudioFadeスクリプトを取ってくる
		af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
		//取ってきたスクリプト内のAudioFadeOut()メソッドを起動
		af.AudioFadeOut();

		//少し間をおく
		Invoke("TitleChange", 0.5f);
	}

	//タイトルへ移行
	void TitleChange()
	{
		SceneManager.LoadScene("TitleScene");
	}
}
