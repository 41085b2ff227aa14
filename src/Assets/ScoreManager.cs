/*
 * Keeps a running score in static fields shared by all instances, caps the reported value at
 * 999999999, and writes it to the attached text with digit grouping.
 */
using UnityEngine;
using TMPro;

public class ScoreManager : MonoBehaviour {

    //得点を表示するテキスト
    TextMeshProUGUI scoreLabel;
    private double UPPER_LIMIT = 999999999;
    //得点
    public static double score = 0;
    public static double checkedScore;

    void Start() {
        //ここで取得
        scoreLabel = this.gameObject.GetComponent<TextMeshProUGUI>();
        scoreLabel.text = "Sc:" + ScoreManager.checkedScore.ToString("N0");
    }

    /// <summary>
    /// score keeps growing past the cap; only checkedScore, which the label and getScore use, is
    /// clamped.
    /// </summary>
    public void AddScore(float amount) {
        //代入
        score += amount;

        //999999999点で止まる
        if (score > UPPER_LIMIT) {
            checkedScore = UPPER_LIMIT;
        } else checkedScore = score;

        scoreLabel.text = "Sc:" + ScoreManager.checkedScore.ToString("N0");
    }

    public static double getScore() {
        return ScoreManager.checkedScore;
    }

    /// <summary>
    /// Resets both values but not the label, which keeps its old text until AddScore runs.
    /// </summary>
    public void ScoreReset() {
        score = 0;
        checkedScore = 0;
    }
}
