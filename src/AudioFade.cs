using System.Collections;
using UnityEngine;

//BGMのフェードアウト（"Audio"タグのBGMオブジェクトに付ける）
public class AudioFade : MonoBehaviour
{
    AudioSource bgm;
    float alphaControlTime = 2f;

    public void AudioFadeOut()
    {
        bgm = GetComponent<AudioSource>();
        StartCoroutine(FadeOutStart(0f));
    }

    //音量を下げていき、0になったら止める（スローや一時停止中でもフェードする）
    IEnumerator FadeOutStart(float duration)
    {
        while (bgm.volume > 0)
        {
            // This uses unscaled time, so at rate 2 a volume of 1 reaches 0 in half a real second,
            // even while slowed.
            bgm.volume -= Time.unscaledDeltaTime * alphaControlTime;
            yield return null;
        }
        bgm.Stop();
    }
}
