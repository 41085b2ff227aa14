using UnityEngine;
using UnityEngine.UI;

public class WarpFadeManager : MonoBehaviour
{
    [SerializeField]
    private Image Background;
    // Start is called before the first frame update
    void Start()
    {
        //暗転用パネルのImageコンポーネントを非表示にする
        Background.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    //W:色が透明から黒になっていく処理
    public void StartWarpFadeOut(float duration)
    {
        // Alpha is zeroed before enabling so the panel cannot show opaque for a frame.
        Background.canvasRenderer.SetAlpha(0.0f);
        Background.enabled = true;

        // This fade ignores timeScale, so it still takes the given duration when timeScale is
        // 0.01.
        Background.CrossFadeAlpha(1, duration, true);
    }

    //W:色が黒から透明になっていく処理
    public void StartWarpFadeIn(float duration)
    {
        Background.enabled = true;

        Background.CrossFadeAlpha(0, duration, false);
    }

    //W:背景の表示を消す処理
    public void BackgroundStop()
    {
        Background.enabled = false;
    }
}
