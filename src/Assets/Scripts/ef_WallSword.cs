/*
 * Toggles a particle effect on a repeating schedule: it plays from start, stops after 15 seconds,
 * then replays for 15 seconds after every respawnTime pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/*練習ステージ第2弾の「ｗストック」の剣についているエフェクト*/

public class ef_WallSword : MonoBehaviour
{
    private ParticleSystem effGraf;
    public float respawnTime = 17;
    private float alphaControlTime = 1;

    // Start is called before the first frame update
    void Start()
    {
        effGraf = GetComponent<ParticleSystem>();
        StartCoroutine(StopperStart(0f));
        this.effGraf.Play();
    }
    //何秒か遅れて処理を実行するメソッド
    IEnumerator StopperStart(float duration)
    {
        yield return new WaitForSeconds(15);
        this.effGraf.Stop();
        while (true){
            // With respawnTime 17, the effect plays 0–15 s, 32–47 s, 64–79 s and so on.
            yield return new WaitForSeconds(respawnTime);
            this.effGraf.Play();
            yield return new WaitForSeconds(15);
            this.effGraf.Stop();
        }
    }
}
