/*
 * Runs the same timed show, fade and hide as LevelUp1 but without sound: each LevelupEffect2 call
 * enables the image, keeps it up for 1.5 real seconds, fades it at 2 alpha per scaled second and
 * disables it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelUp2 : MonoBehaviour
{
    Image lvPanel;
    Color spriteColor;
    float alphaControlTime = 2;

    void Start()
    {
        lvPanel = GetComponent<Image>();
        //Spriteのcolorを設定
        spriteColor = lvPanel.color;
    }

    public void LevelupEffect2()
    {
        StartCoroutine(LevelupStart(0));
    }


    IEnumerator LevelupStart(float duration)
    {
        //透過コントロール
        lvPanel.enabled = true;

        yield return new WaitForSecondsRealtime(1.5f);

        while (spriteColor.a > 0)
        {
            //経過時間に応じて、α値が変わるように設定
            spriteColor.a -= Time.deltaTime * alphaControlTime;

            //Imageの色に適用
            lvPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);

            //毎フレームごとに処理を続ける。
            yield return null;
        }

        // After the fade alpha is below 0; the loop below adds 1 once, e.g. -0.02 becomes 0.98,
        // and applies it to the disabled image so the next showing starts nearly opaque.
        lvPanel.enabled = false;

        //透過コントロール
        while (spriteColor.a < 0)
        {
            //α値を足していく（数秒で表示するなら、+="Time.deltatime　✕ 1/数秒”を入れる）
            spriteColor.a++;

            //Imageの色に適用
            lvPanel.color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);

            //毎フレームごとに処理を続ける。
            yield return null;
        }

    }
}
