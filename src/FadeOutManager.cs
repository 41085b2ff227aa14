using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeOutManager : MonoBehaviour
{

    [SerializeField]
    private Image Background;

    // Use this for initialization
    void Start()
    {
        Background.canvasRenderer.SetAlpha(0.0f);
        Background.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void StartFadeOut(float duration)
    {
        Background.enabled = true;
        // Ignores timeScale, so the fade takes the real duration even while callers slow time to
        // 0.01.
        Background.CrossFadeAlpha(1, duration, true);
    }

}
