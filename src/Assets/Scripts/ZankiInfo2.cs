/*
 * Fades a panel image in on ZankiInfo_RedOn and out on ZankiInfo_RedOff, at one alpha unit per
 * second of scaled time. Both coroutines step the same stored colour, so calling one while the
 * other still runs makes both change the same alpha each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ZankiInfo2 : MonoBehaviour
{
    Image zankiPanel;
    Color spriteColor;
    float alphaControlTime = 1;

    // Start is called before the first frame update
    void Start()
    {
        zankiPanel = GetComponent<Image>();
        spriteColor = zankiPanel.color;
    }

    public void ZankiInfo_RedOn()
    {
        StartCoroutine(fadeStart1(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator fadeStart1(float duration)
    {
        // The image is enabled before fading so the rising alpha is visible; RedOff disables it
        // again once alpha reaches 0.
        zankiPanel.enabled = true;
        yield return new WaitForSecondsRealtime(0f);
        while (spriteColor.a < 1f)
        {
            spriteColor.a += Time.deltaTime * alphaControlTime;
            zankiPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
    }

    public void ZankiInfo_RedOff()
    {
        StartCoroutine(fadeStart2(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator fadeStart2(float duration)
    {
        yield return new WaitForSecondsRealtime(0f);
        while (spriteColor.a > 0)
        {
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            zankiPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
        zankiPanel.enabled = false;
    }
}
