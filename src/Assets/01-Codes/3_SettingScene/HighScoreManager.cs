/*
 * Records and displays the best result and unlocks gallery entries by score. Start reads the
 * finished run's score and level, seeds defaults for missing keys, and picks the celebration
 * effect for the system language. Each Update compares the run's score with the saved best. If it
 * is higher, Update saves the score, the level and a local timestamp and plays the sound and
 * effect. It then refreshes the labels and checks six score thresholds against the saved best.
 */
using UnityEngine;

public class HighScoreManager : MonoBehaviour
{
	private const string highScoreKey = "HighScore";
	private const string highLevelupKey = "HighLevelup";
	private const string highTimeKey = "HighTime";
	private float highscore;
	private int highLevelup;
	private string highTime;
	private TMPro.TextMeshProUGUI HighScoreLabel;
	public TMPro.TextMeshProUGUI HighScoreTimeLabel;
	AudioSource highScoreSE;

	private GalleryFlags GF;
    /// <summary>
    /// There is one flag per threshold, so each GalleryFlag call is made at most once per instance
    /// of this component.
    /// </summary>
    bool flag11 = true;
    bool flag12 = true;
    bool flag13 = true;
    bool flag14 = true;
    bool flag15 = true;
    bool flag16 = true;

	public GameObject local_En;
	public GameObject local_Jp;
	public GameObject local_CnS;
	public GameObject local_CnT;
	HighScoreEffect_On HSEOn_en;
	HighScoreEffect_On HSEOn_jp;
	HighScoreEffect_On HSEOn_cnS;
	HighScoreEffect_On HSEOn_cnT;
	HighScoreEffect_On HSEOn;
	
	// Start is called before the first frame update
	void Start()
	{
        highScoreSE = GetComponent<AudioSource>();

		//HighEffectのスクリプトを読み取るための下準備
		HSEOn_en = local_En.GetComponent<HighScoreEffect_On>();
		HSEOn_jp = local_Jp.GetComponent<HighScoreEffect_On>();
		HSEOn_cnS = local_CnS.GetComponent<HighScoreEffect_On>();
		HSEOn_cnT = local_CnT.GetComponent<HighScoreEffect_On>();

        GF = GameObject.Find("GalleryFlags").GetComponent<GalleryFlags>();        

		// The score is read only once, here. A record set in Update is saved on the first frame,
		// and after that the strict comparison fails because the saved value now equals highscore.
		highscore = (float)ScoreManager.getScore();
		highLevelup = LevelManager.getLevel();

		if (!PlayerPrefs.HasKey(highScoreKey))
		{
			// ハイスコアが保存されていなかった＝ゲームを一度も遊んだことない
			// 強制的に０をハイスコアに入れとく
			PlayerPrefs.SetFloat(highScoreKey, 0.0f);
		}
        if (!PlayerPrefs.HasKey(highLevelupKey))
        {
        	// ハイスコアが保存されていなかった＝ゲームを一度も遊んだことない
            // 強制的に1をレベルに入れとく
            PlayerPrefs.SetInt(highLevelupKey, 1);
        }
        
        // English is the fallback: any system language other than Japanese or the two Chinese
        // variants uses HSEOn_en.
        HSEOn = HSEOn_en;

	    //言語により変更
		if(Application.systemLanguage == SystemLanguage.Japanese){
			HSEOn = HSEOn_jp;
		}
		if(Application.systemLanguage == SystemLanguage.ChineseSimplified){
			HSEOn = HSEOn_cnS;
		}
		if(Application.systemLanguage == SystemLanguage.ChineseTraditional){
			HSEOn = HSEOn_cnT;
		}
		

        Debug.Log(highscore); 
		
	}

	// Update is called once per frame
	void Update()
	{
		
		//まずは現在のスコアがハイスコアを上回っているか
		//画面側から見て現在のスコアが画面下に表示されているので左の数値が現在のスコア
	    if (highscore > PlayerPrefs.GetFloat(highScoreKey))
	    {
	    	//現在のスコアを保存
		    PlayerPrefs.SetFloat(highScoreKey, highscore);
            //現在のレベルを保存
            PlayerPrefs.SetInt(highLevelupKey, highLevelup);
            //今のローカル時間を取得
            highTime = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
	    	//今のローカル時間を保存
            PlayerPrefs.SetString(highTimeKey, highTime);
            //効果音再生
            highScoreSE.PlayOneShot(highScoreSE.clip);
            //エフェクト発生
            HSEOn.HighScoreEffectOn();

	    }
	    

	    // Hi-Score:表示テキストの取得
	    HighScoreLabel = this.gameObject.GetComponent<TMPro.TextMeshProUGUI>();
	    // Hi-Score:表示テキストへの文字列の設定
	    HighScoreLabel.text = "Lv." + PlayerPrefs.GetInt(highLevelupKey) + " / Sc:" + PlayerPrefs.GetFloat(highScoreKey).ToString("N0");
	    // Hi-Score Time:表示テキストへの文字列の設定
	    HighScoreTimeLabel.text = PlayerPrefs.GetString(highTimeKey);

		
	    // ハイスコアに応じたギャラリー解放
        if(PlayerPrefs.GetFloat(highScoreKey) >= 50000f && flag11){
            // The thresholds use the saved best, not this run, so a best of 120000 from an earlier
            // run unlocks entries 11 and 12 on the first frame. The steps are 50000 apart, up to
            // 300000 for entry 16.
            GF.GalleryFlag11_On();
            flag11 = false;
        }

        if(PlayerPrefs.GetFloat(highScoreKey) >= 100000f && flag12){
            GF.GalleryFlag12_On();
            flag12 = false;
        }

        if(PlayerPrefs.GetFloat(highScoreKey) >= 150000f && flag13){
            GF.GalleryFlag13_On();
            flag13 = false;
        }

        if(PlayerPrefs.GetFloat(highScoreKey) >= 200000f && flag14){
            GF.GalleryFlag14_On();
            flag14 = false;
        }

        if(PlayerPrefs.GetFloat(highScoreKey) >= 250000f && flag15){
            GF.GalleryFlag15_On();
            flag15 = false;
        }

        if(PlayerPrefs.GetFloat(highScoreKey) >= 300000f && flag16){
            GF.GalleryFlag16_On();
            flag16 = false;
        }


	}
}
