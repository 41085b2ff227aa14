/*
 * Shows a panel image, holds it for 1.5 real seconds, fades it out, then hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZankiInfo1 : MonoBehaviour
{
    Image zankiPanel;
    Color spriteColor;
    float alphaControlTime = 2;

    // Start is called before the first frame update
    void Start()
    {
        zankiPanel = GetComponent<Image>();
        spriteColor = zankiPanel.color;
    }

    public void ZankiInfo_On()
    {
        StartCoroutine(zankiInfoStart(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator zankiInfoStart(float duration)
    {
        zankiPanel.enabled = true;
        // The hold ignores timeScale, but the fade below uses scaled deltaTime and loses 2 alpha
        // per second, about 0.5 s from opaque at timeScale 1.
        yield return new WaitForSecondsRealtime(1.5f);
        while (spriteColor.a > 0)
        {
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            zankiPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
        zankiPanel.enabled = false;
        // Lifts an overshoot back by adding 1, e.g. -0.03 becomes 0.97, so the stored alpha is
        // ready for the next call.
        while (spriteColor.a < 0)
        {
            spriteColor.a += 1;
            zankiPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
    }
}
