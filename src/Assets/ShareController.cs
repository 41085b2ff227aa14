/*
 * Plays a tap sound and starts a coroutine that captures a screenshot named by the current time,
 * picks a hashtag text by system language, and passes that text and the image path to the
 * SocialConnector share call. The path handed to the share call is built from persistentDataPath
 * and the same file name given to the capture.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using SocialConnector;

public class ShareController : MonoBehaviour
{

    AudioSource tapSE;

    void Start()
    {
        tapSE = GetComponent<AudioSource>();
    }

    public void Share()//SNSにシェアする処理
    {
        tapSE.PlayOneShot(tapSE.clip);
        // The capture and the two waits happen in the coroutine, so Share itself returns at once.
        StartCoroutine(ShareScreenShot());
    }

    //スクリーンショットを撮って画像パスを格納し、SNSにシェアする
    private IEnumerator ShareScreenShot()
    {
        //スクリーンショットのファイル名を指定
        string fileName = DateTime.Now.ToString("ScreenShot yyyy-MM-dd HH.mm.ss") + ".png";
        //スクリーンショットの保存先を指定
        string imagePath = Application.persistentDataPath + "/" + fileName;
        //スクリーンショットを撮る
        ScreenCapture.CaptureScreenshot(fileName);

        //一フレーム待つ(これ必須)
        yield return new WaitForEndOfFrame();

        // This string is the fallback for every system language other than the three checked
        // below.
        string postStr = "\n#BravePinball ";
        if (Application.systemLanguage == SystemLanguage.Japanese)
            postStr = "\n#ピンボルアの勇者 ";
        if (Application.systemLanguage == SystemLanguage.ChineseSimplified)
            postStr = "\n#弹球勇者 ";
        if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
            postStr = "\n#彈球勇者 ";

        //リンクを貼りたければ
        string URL = string.Empty;
        yield return new WaitForSeconds(1f);//これ必須

        //シェアメニュー表示処理(Native Share)
        SocialConnector.SocialConnector.Share(postStr, URL, imagePath);
    }

}
