using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeOutTrigger_Black : MonoBehaviour
{
    private FadeOutManager fade;

    // Start is called before the first frame update
    void Start()
    {
        fade = GameObject.Find("FadeOutPanel_Black").GetComponent<FadeOutManager>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            // Slows time to 0.01 while the fade, which ignores timeScale, still finishes in 0.5
            // real seconds.
            Time.timeScale = 0.01f;
            fade.StartFadeOut(0.5f);
        }
    }
}
