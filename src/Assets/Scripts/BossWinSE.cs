/*
 * Plays four sound effects in a fixed timed sequence as soon as the object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossWinSE : MonoBehaviour
{
    AudioSource SE1; 
    AudioSource SE2;
    AudioSource SE3;
    AudioSource SE4;
    // Start is called before the first frame update
    void Start()
    {
        // Needs at least four AudioSource components on this object; they are taken in the order
        // GetComponents returns them.
        AudioSource[] SEAll = GetComponents<AudioSource>();
        SE1 = SEAll[0];
        SE2 = SEAll[1];
        SE3 = SEAll[2];
        SE4 = SEAll[3];
        StartCoroutine(SE_Start(0f));
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator SE_Start(float duration)
    {
        SE1.PlayOneShot(SE1.clip);
        yield return new WaitForSeconds(0.1f);
        SE2.PlayOneShot(SE2.clip);
        // The sounds start at 0, 0.1, 1.5 and 5.05 seconds of scaled time.
        yield return new WaitForSeconds(1.4f);
        SE3.PlayOneShot(SE3.clip);
        yield return new WaitForSeconds(3.55f);
        SE4.PlayOneShot(SE4.clip);
    }
}
