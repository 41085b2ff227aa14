using UnityEngine;

public class ResoltScoreManager : MonoBehaviour
{
    // 表示テキストなどの用意
    public TMPro.TextMeshProUGUI ThisScoreTimeLabel;

    private double resoltScore;
    private int resoltLevelUp;
    private TMPro.TextMeshProUGUI ResoltScoreLabel;
    // Start is called before the first frame update
    void Start()
    {
        resoltScore = ScoreManager.getScore();
        resoltLevelUp = LevelManager.getLevel();

        ResoltScoreLabel = this.gameObject.GetComponent<TMPro.TextMeshProUGUI>();
        // N0 rounds to a whole number and adds group separators for the current culture.
        ResoltScoreLabel.text = "Lv." + resoltLevelUp + " / Sc:" + resoltScore.ToString("N0");

        // Uses the same time format HighScoreManager saves with a record, so both labels read
        // alike.
        ThisScoreTimeLabel.text = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
    }

    // Update is called once per frame
    void Update()
    {
      
    }
}
