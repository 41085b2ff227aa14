using UnityEngine;

public class WarpFadeTrigger : MonoBehaviour
{
    WarpFadeManager fade;

    // Start is called before the first frame update
    void Start()
    {
        // Needs an active object named FadeOutPanel_Warpfade when this starts.
        fade = GameObject.Find("FadeOutPanel_Warpfade").GetComponent<WarpFadeManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // At timeScale 0.01, each 0.3 s Invoke below waits about 30 real seconds.
            Time.timeScale = 0.01f;
            fade.StartWarpFadeOut(0.3f);
            Invoke("FadeIn", 0.3f);
        }
    }
    //W:0.3f秒遅らせてフェードインの処理
    private void FadeIn()
    {
        fade.StartWarpFadeIn(0.3f);
        Invoke("Stop", 0.3f);
    }

    //W:ロード画面消し
    private void Stop()
    {
        fade.BackgroundStop();
    }
}
