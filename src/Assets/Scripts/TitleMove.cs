/*
 * Returns to the title screen. Backspace, the Special1Button input or a direct OnClick call starts
 * a fade, a tap sound and an audio fade. After 0.5 s, TitleChange loads TitleScene and resets the
 * score, the level and the score bonuses of one object per enemy and item tag. References are
 * cached in Start, so every label and tagged object must exist then.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class TitleMove : MonoBehaviour {
    private ScoreManager scoreManager;
    private LevelManager levelManager;
    private EnemyHealth enemyHealth;
    private ItemHealth itemHealth;
    private DropItemHealth dropItemHealth;
    private BossEnemyHealth bossEnemyHealth;
    private EncountEnemyHealth encountEnemyHealth;
    private ScoreBonusManager scoreBonusManager;
    private FadeOutManager fade;

    private AudioSource tapSE;
    private AudioFade af;
    private bool One;

    private void Start() {
        scoreManager = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
        levelManager = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        enemyHealth = GameObject.FindWithTag("Enemy").GetComponent<EnemyHealth>();
        itemHealth = GameObject.FindWithTag("Item").GetComponent<ItemHealth>();
        dropItemHealth = GameObject.FindWithTag("DropItem").GetComponent<DropItemHealth>();
        bossEnemyHealth = GameObject.FindWithTag("BossEnemy").GetComponent<BossEnemyHealth>();
        encountEnemyHealth = GameObject.FindWithTag("EncountEnemy").GetComponent<EncountEnemyHealth>();

        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();

        tapSE = GetComponent<AudioSource>();
        One = true;
    }

    /// <summary>
    /// GetKey and GetButton stay true on every frame while held, so One lets only the first frame
    /// call OnClick.
    /// </summary>
    private void Update() {
        if (Input.GetKey(KeyCode.Backspace) || Input.GetButton("Special1Button")) {
            if (One == true) {
                OnClick();
                One = false;
            }
        }
    }
    public void OnClick() {
        fade.StartFadeOut(0.5f);
        tapSE.PlayOneShot(tapSE.clip);

        af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
        af.AudioFadeOut();

        // Invoke looks TitleChange up by name, so this string must match the method name.
        Invoke("TitleChange", 0.5f);
    }

    private void TitleChange() {
        // LoadScene takes effect at the end of the frame, so the resets below run on the cached
        // objects first; FindWithTag cached only one object per tag.
        SceneManager.LoadScene("TitleScene");

        scoreManager.ScoreReset();
        levelManager.LevelReset();
        enemyHealth.ScoreBonusReset();
        itemHealth.ScoreBonusReset();
        dropItemHealth.ScoreBonusReset();
        bossEnemyHealth.ScoreBonusReset();
        encountEnemyHealth.ScoreBonusReset();
    }
}
