/*
 * Fades out the attached image once, right after the object starts, and then deactivates the root
 * of the hierarchy it belongs to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlaceNameManager : MonoBehaviour
{
    Image nameGraf;
    GameObject parent;
    private float red, green, blue, alfa;
    float waitTime = 1f;
    /// <summary>
    /// Alpha falls by 4 per scaled second, so from 1 the fade takes about 0.25 s.
    /// </summary>
    float alphaControlTime = 4f;

    void Start()
    {
        parent = this.transform.root.gameObject;
        // Starting the coroutine before the colour is read works because the coroutine first waits
        // 1 second, by which time these fields are set.
        StartCoroutine(fadeStart(0));

        nameGraf = GetComponent<Image>();
        red = nameGraf.color.r;
        green = nameGraf.color.g;
        blue = nameGraf.color.b;
        alfa = nameGraf.color.a;
    }

    IEnumerator fadeStart(float duration)
    {
        yield return new WaitForSeconds(waitTime);

        //透過コントロール
        while (alfa > 0) {
            //経過時間に応じて、α値が変わるように設定
            alfa -= Time.deltaTime * alphaControlTime;

            //Imageの色に適用
            nameGraf.GetComponent<Image>().color = new Color(red, green, blue, alfa);

            //毎フレームごとに処理を続ける。
            yield return null;
        }

        parent.SetActive(false);
    }
}
