/*
 * Shows the current score multiplier as "×" plus one decimal, starting at ×1.0; bonusScore
 * replaces the value rather than adding to it, so 1.5 displays "×1.5".
 */
using UnityEngine;
using TMPro;

public class ScoreBonusManager : MonoBehaviour {

    //得点を表示するテキスト
    TextMeshProUGUI sbLabel;
    float bonus = 1;

    void Start() {
        //ここで取得
        sbLabel = this.gameObject.GetComponent<TextMeshProUGUI>();
        sbLabel.text = "×" + bonus.ToString("f1");
    }

    void Update() {

    }

    public void bonusScore(float amount) {
        //代入
        bonus = amount;
        sbLabel.text = "×" + bonus.ToString("f1");
    }
}
