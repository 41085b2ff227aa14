using UnityEngine;
using TMPro;

public class ScoreManager : MonoBehaviour {

    //得点を表示するテキスト
    TextMeshProUGUI scoreLabel;
    private float UPPER_LIMIT = 999999999f;
    //得点
    public static float score = 0;
    public static float checkedScore;

    void Start() {
        //ここで取得
        scoreLabel = this.gameObject.GetComponent<TextMeshProUGUI>();
        scoreLabel.text = "Sc:" + ScoreManager.checkedScore.ToString("N0");
    }

    public void AddScore(float amount) {
        //代入
        score += amount;

        //999999999点で止まる
        if (score > UPPER_LIMIT) {
            checkedScore = UPPER_LIMIT;
        } else checkedScore = score;

        scoreLabel.text = "Sc:" + ScoreManager.checkedScore.ToString("N0");
    }

    public static float getScore() {
        return ScoreManager.checkedScore;
    }

    public void ScoreReset() {
        score = 0;
        checkedScore = 0;
    }
}
