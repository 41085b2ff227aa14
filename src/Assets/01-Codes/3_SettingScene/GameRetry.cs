/*
 * Restarts a run from the result screen on Return, Space, OkButton or CancelButton. Start caches
 * the score and level managers by object name and the five score-bonus holders by tag. The first
 * press then fades the screen and music and plays a tap sound. After 0.5 seconds GameTryChange
 * loads OutField_a_Scene and resets the score, the level and each bonus.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameRetry: MonoBehaviour
{
	ScoreManager scoreManager;
	LevelManager levelManager;
	EnemyHealth enemyHealth;
	ItemHealth itemHealth;
	DropItemHealth dropItemHealth;
	BossEnemyHealth bossEnemyHealth;
	EncountEnemyHealth encountEnemyHealth;
	ScoreBonusManager scoreBonusManager;

	FadeOutManager fade;

	AudioSource tapSE;
	AudioFade af;
	bool One;

	void Start()
	{
		// 名前指定でゲームオブジェクト取得
		this.scoreManager = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
		this.levelManager = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
		// Each tag must be on an object in the scene when Start runs, because the lookup result is
		// used directly. Only the one instance returned per tag is reset later.
		this.enemyHealth = GameObject.FindGameObjectWithTag("Enemy").GetComponent<EnemyHealth>();
		this.itemHealth = GameObject.FindGameObjectWithTag("Item").GetComponent<ItemHealth>();
		this.dropItemHealth = GameObject.FindGameObjectWithTag("DropItem").GetComponent<DropItemHealth>();
		this.bossEnemyHealth = GameObject.FindGameObjectWithTag("BossEnemy").GetComponent<BossEnemyHealth>();
		this.encountEnemyHealth = GameObject.FindGameObjectWithTag("EncountEnemy").GetComponent<EncountEnemyHealth>();

		// フェードアウト用
		this.fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
		//タップ用SE
		this.tapSE = GetComponent<AudioSource>();

		One = true;		
	}

	void Update()
	{
		if (Input.GetKey(KeyCode.Return) || Input.GetKey(KeyCode.Space) || Input.GetButton("OkButton") || Input.GetButton("CancelButton"))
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

		Invoke("GameTryChange", 0.5f);
	}
	void GameTryChange()
	{
		// LoadScene takes effect on the next frame, so the reset calls below still run in this
		// call on the cached objects.
		SceneManager.LoadScene("OutField_a_Scene");
        scoreManager.ScoreReset();
        levelManager.LevelReset();
        enemyHealth.ScoreBonusReset();
        itemHealth.ScoreBonusReset();
        dropItemHealth.ScoreBonusReset();
        bossEnemyHealth.ScoreBonusReset();
        encountEnemyHealth.ScoreBonusReset();
	}
}
