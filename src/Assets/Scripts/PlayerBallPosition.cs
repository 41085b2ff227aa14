/*
 * Moves a player ball between scenes and respawns it after falls, driven by the tags of the 2D
 * trigger colliders it enters. OnTriggerEnter2D matches the tag. Most branches then play the
 * second AudioSource's clip and ask the object tagged Audio to fade out, and every branch uses
 * Invoke with a method name to run a transition a moment later. Each scene-loading transition
 * loads a scene by name and restores Time.timeScale to 1. It then relocates the ball with it and
 * the smoke effect switched off, and switches both back on. Public reposition-only variants skip
 * the load and reuse the coordinates of the loading method for the same exit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start reads AudioSource index 1, so the object carrying this component needs at least two
/// AudioSource components. The ball, smoke effect, player graphic and spawn-effect prefab are
/// public fields and must be set before the methods that use them run.
/// </summary>
public class PlayerBallPosition : MonoBehaviour
{
    /// <summary>
    /// Moved, re-rotated and toggled by every repositioning method. All coordinates below are
    /// Vector2 values, so converting them to the transform's Vector3 position sets z to 0.
    /// </summary>
    public GameObject ball;
    /// <summary>
    /// Hidden and shown only on the Retry2 path; every other method leaves it as it is.
    /// </summary>
    public GameObject playerGraph;
    /// <summary>
    /// Switched off and on in step with the ball in every repositioning method, so it is hidden for
    /// the duration of each move.
    /// </summary>
    public GameObject smokeEf;
    /// <summary>
    /// Its root must carry a ParticleSystem, because Retry1 and Retry2_1 read main.duration from it
    /// to decide when each spawned copy is destroyed.
    /// </summary>
    public GameObject spwanEffPrefab; //スポーンエフェクト
    /// <summary>
    /// Holds only the most recent copy. Each copy is scheduled for destruction when it is created,
    /// so overwriting this field does not keep older copies alive.
    /// </summary>
    private GameObject spwanEff;

    /// <summary>
    /// The second AudioSource on this object, played as a one-shot on most transitions.
    /// </summary>
    private AudioSource kaidanSE;
    /// <summary>
    /// Reassigned on every transition instead of being cached in Start, so it refers to whichever
    /// object carries the Audio tag at that moment.
    /// </summary>
    private AudioFade af;

    // Start is called before the first frame update
    void Start()
    {
        // Same point as Retry1, BossBattle_a_Warp and BossBattle_win, so a change here usually
        // belongs in those three as well.
        ball.transform.position = new Vector2(8.64f, 5f);
        ball.transform.rotation = Quaternion.identity;

        // GetComponents returns the AudioSources in component order. With fewer than two, indexing
        // [1] throws and kaidanSE stays null, so every PlayOneShot in OnTriggerEnter2D would then
        // throw too.
        AudioSource[] audioSource = GetComponents<AudioSource>();
        kaidanSE = audioSource[1];
    }

    /// <summary>
    /// Each tag test is a separate if rather than else-if, but a collider has one tag, so at most
    /// one branch runs per contact. The string given to Invoke must match a method name in this
    /// class exactly. Renaming a method without its string only fails at run time, not at compile
    /// time.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Touching a Destroy zone respawns the ball 1 s later through Retry1, while Destroy_b uses
        // the two-stage Retry2. Neither branch plays the sound or fades the audio.
        if (collision.gameObject.tag == "Destroy")
        {
            Invoke("Retry1", 1f);
        }
        if (collision.gameObject.tag == "Destroy_b")
        {
            Invoke("Retry2", 1f);
        }
        // This is the transition pattern repeated below: play the one-shot, fade the music through
        // AudioFade, then run the move after 0.02 s. FindGameObjectWithTag returns null when
        // nothing carries the Audio tag, and then the GetComponent call throws before the Invoke
        // is scheduled. An Audio object without an AudioFade makes AudioFadeOut throw in the same
        // way.
        if (collision.gameObject.tag == "OutField_b_Move")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("OutField_b_MovePos", 0.02f);
        }
        if (collision.gameObject.tag == "OutField_a_Move")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("OutField_a_MovePos", 0.02f);
        }
        // Dungeon exits tagged Dungeon_a_Out1 and Dungeon_a_Out2 run different methods. Both load
        // OutField_a_Scene, but at different points.
        if (collision.gameObject.tag == "Dungeon_a_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_a_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_a_Out1")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_a_OutPos1", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_a_Out2")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_a_OutPos2", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_a_B1F_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_a_B1F_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_a_B1F_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_a_B1F_OutPos1", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_b_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_b_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_b_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_b_OutPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_OutPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_B1F_1_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_B1F_1_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_B1F_1_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_B1F_1_OutPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_B1F_2_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_B1F_2_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_c_B1F_2_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_c_B1F_2_OutPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_d_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_d_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_d_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Dungeon_d_OutPos", 0.02f);
        }
        // The boss, encounter and warp entry tags (BossShadow1, BossShadow1_z, BossShadow2,
        // BossShadow2_z, EncountShadow1, EncountShadow2, Warp_Boss) schedule their move with no
        // sound and no fade. Only the matching exit tags play the sound and fade.
        if(collision.gameObject.tag == "BossShadow1") //ダンジョンA→A'ミニボスへイベント移行
        {
            Invoke("MiniBossBattle_a_In", 0.02f);
        }
        // Tags Dungeon_b_Boss_Out and BossBattle_a_Out lead to two methods with identical bodies.
        // Both load Dungeon_b00_Scene at (7.2, 27.9).
        if(collision.gameObject.tag == "Dungeon_b_Boss_Out") //ミニボスイベント終了→ダンジョンA
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("MiniBossBattle_a_Out", 0.02f);
        }
        if(collision.gameObject.tag == "BossBattle_a_Out") //ボスイベント終了→ダンジョンA
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigBossBattle_a_Out", 0.02f);
        }
        // BossShadow1_z and BossShadow2_z both land at (-8, 11.3), the point Boss_MiniToBig also
        // uses, in EncountEvent00_Z and EncountEvent02_Z respectively.
        if (collision.gameObject.tag == "BossShadow1_z") //ダンジョンA→A'ミニボスzへイベント移行
        {
            Invoke("BigBossBattle_a_Z_In", 0.02f);
        }
        if (collision.gameObject.tag == "BossBattle_a_Z_Out") //ボスzイベント終了
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigBossBattle_a_Z_Out", 0.02f);
        }
        if (collision.gameObject.tag == "BossShadow2") // ダンジョンB→B'ミニボスへイベント移行
        {
            Invoke("MiniBossBattle_b_In", 0.02f);
        }
        if (collision.gameObject.tag == "Dungeon_d_Boss_Out") //ミニボスイベント終了→ダンジョンB
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("MiniBossBattle_b_Out", 0.02f);
        }
        if (collision.gameObject.tag == "BossBattle_b_Out") //ボスイベント終了→ダンジョンB
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigBossBattle_b_Out", 0.02f);
        }
        if (collision.gameObject.tag == "BossShadow2_z") //ダンジョンB→B'ボスzへイベント移行
        {
            Invoke("BigBossBattle_b_Z_In", 0.02f);
        }
        if (collision.gameObject.tag == "BossBattle_b_Z_Out") //ボスzイベント終了
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigBossBattle_b_Z_Out", 0.02f);
        }

        // Warp_Boss is the only trigger here that sends the ball to the shared start point (8.64,
        // 5), and it does so inside OutField_a_Scene.
        if(collision.gameObject.tag == "Warp_Boss")
        {
            Invoke("BossBattle_a_Warp",0.02f);
        }
        if (collision.gameObject.tag == "EncountShadow1") //フィールドA→A'ミニボスへイベント移行
        {
            Invoke("EncountBattle_a_In", 0.02f);
        }
        if (collision.gameObject.tag == "EncountBattle_a_Out") //ミニボスイベント終了→フィールドA
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("EncountBattle_a_Out1", 0.02f);
        }
        if (collision.gameObject.tag == "EncountShadow2") //フィールドB→B'ミニボスへイベント移行
        {
            Invoke("EncountBattle_b_In", 0.02f);
        }
        if (collision.gameObject.tag == "EncountBattle_b_Out") //ミニボスイベント終了→フィールドB
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("EncountBattle_b_Out1", 0.02f);
        }
        if (collision.gameObject.tag == "Town_a_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Town_a_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Town_a_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Town_a_OutPos1", 0.02f);
        }
        if (collision.gameObject.tag == "Town_a_Room_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Town_a_Room_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Town_a_Room_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Town_a_Room_OutPos1", 0.02f);
        }
        // Sky_In fades the music but plays no one-shot, unlike every other fading branch in this
        // method.
        if (collision.gameObject.tag == "Sky_In")
        {
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Sky_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "Sky_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("Sky_OutPos1", 0.02f);
        }
        if (collision.gameObject.tag == "BigTree_In")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigTree_InPos", 0.02f);
        }
        if (collision.gameObject.tag == "BigTree_Out")
        {
            kaidanSE.PlayOneShot(kaidanSE.clip);
            af = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioFade>();
            af.AudioFadeOut();
            Invoke("BigTree_OutPos1", 0.02f);
        }
    }

    /// <summary>
    /// Runs 1 s after a Destroy contact. The ball and smoke are switched off, the ball is moved to
    /// (8.64, 5) with its rotation reset, and both are switched on again together. The spawn effect
    /// appears at this component's own transform, not at the ball. It is destroyed after the
    /// prefab's main duration, so a 2 s system is removed 2 s after it spawns.
    /// </summary>
    void Retry1() //場外リトライ　森
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.64f, 5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);

        spwanEff = Instantiate(spwanEffPrefab, transform.position, Quaternion.identity);
        Destroy(spwanEff, spwanEffPrefab.GetComponent<ParticleSystem>().main.duration);
    }

    /// <summary>
    /// First stage of the Destroy_b retry: hide the ball, smoke and playerGraph, move the ball to
    /// (9.5, 13.5), then wait another 1 s. Counted from the contact, the ball is visible until 1 s,
    /// hidden from 1 s to 2 s, and shown again with the spawn effect at 2 s.
    /// </summary>
    void Retry2() //場外リトライ　砂漠
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        playerGraph.SetActive(false);
        ball.transform.position = new Vector2(9.5f, 13.5f);
        ball.transform.rotation = Quaternion.identity;

        Invoke("Retry2_1", 1f);
    }
    /// <summary>
    /// Undoes the hiding done by Retry2. playerGraph is re-enabled only here, so if Retry2 runs
    /// without this follow-up, the player graphic stays off.
    /// </summary>
    void Retry2_1() //場外リトライ　砂漠
    {

        ball.SetActive(true);
        smokeEf.SetActive(true);
        playerGraph.SetActive(true);

        spwanEff = Instantiate(spwanEffPrefab, transform.position, Quaternion.identity);
        Destroy(spwanEff, spwanEffPrefab.GetComponent<ParticleSystem>().main.duration);
    }

    /// <summary>
    /// Every scene-loading method below shares this pattern. SceneManager.LoadScene by name needs
    /// the scene in the build's scene list, and the load completes on the next frame, so the lines
    /// after it still run in the current frame on the existing ball. The new position lasts into
    /// the loaded scene only if the ball object outlives the scene change.
    /// </summary>
    void OutField_b_MovePos() //フィールドA→Bへ移動
    {
        SceneManager.LoadScene("OutField_b_Scene");
        // Invoke delays count scaled time. Restoring 1 keeps later 0.02 s and 1 s delays at their
        // stated length if timeScale had been changed.
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(10f, 13.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Reverse of OutField_b_MovePos, arriving in OutField_a_Scene at (-7.9, 7.3).
    /// </summary>
    void OutField_a_MovePos() //フィールドB→Aへ移動
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-7.9f, 7.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_a00_Scene is entered at (7, 6). Dungeon_a_B1F_OutPos1 and Dungeon_a_B1F_OutPos2
    /// return to the same point, so moving this entrance means updating all three.
    /// </summary>
    void Dungeon_a_InPos() //ダンジョンａに入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_a00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7f, 6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Runs for tag Dungeon_a_Out1 and lands at (-2.4, 10), while Dungeon_a_OutPos2 lands at (8.64,
    /// 29.5) in the same scene.
    /// </summary>
    void Dungeon_a_OutPos1()
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-2.4f, 10f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    void Dungeon_a_OutPos2() //ダンジョンａから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.64f, 29.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_a01_Scene is entered at (8.15, 21.5). Its exit, Dungeon_a_B1F_OutPos1, goes back to
    /// Dungeon_a00_Scene rather than to the field.
    /// </summary>
    void Dungeon_a_B1F_InPos() //ダンジョンａ地下1階に入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_a01_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.15f, 21.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    void Dungeon_a_B1F_OutPos1() //ダンジョンａ地下1階から出るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_a00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7f, 6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Public and reposition-only: it does no scene load, timeScale change, sound or fade. Nothing
    /// in this class calls it, and it must keep the same (7, 6) as Dungeon_a_B1F_OutPos1 for the
    /// two to agree.
    /// </summary>
    public void Dungeon_a_B1F_OutPos2() //ダンジョンａ地下1階から出るときの座標移動
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7f, 6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The Dungeon_b_In tag enters Dungeon_b00_Scene at (8, 6.8). MiniBossBattle_a_Out and
    /// BigBossBattle_a_Out enter the same scene at (7.2, 27.9) instead.
    /// </summary>
    void Dungeon_b_InPos() //ダンジョンｂに入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_b00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8f, 6.8f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    void Dungeon_b_OutPos() //ダンジョンbから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-3.3f, 26.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_c_B1F_2_OutPos returns to this same (-7.9, 2.9) in Dungeon_c00_Scene, so the two
    /// values change together.
    /// </summary>
    void Dungeon_c_InPos() //ダンジョンｃに入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_c00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-7.9f, 2.9f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_c_OutPos and Dungeon_c_B1F_1_OutPos both load OutField_b_Scene, at (-1.8, 26.1) and
    /// (-8.64, 6.95) respectively.
    /// </summary>
    void Dungeon_c_OutPos() //ダンジョンcから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-1.8f, 26.1f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_c01_Scene is entered at (5.75, 30.2). Its exit leads out to OutField_b_Scene rather
    /// than back to Dungeon_c00_Scene.
    /// </summary>
    void Dungeon_c_B1F_1_InPos() //ダンジョンｃ地下1に入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_c01_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(5.75f, 30.2f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    void Dungeon_c_B1F_1_OutPos() //ダンジョンｃ地下1から出るときの座標移動
    {
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8.64f, 6.95f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_c02_Scene is also the scene both Z boss exits load, at (8.15, 14.85) and (-8.17,
    /// 17), so it has three arrival points.
    /// </summary>
    void Dungeon_c_B1F_2_InPos() //ダンジョンｃ地下2に入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_c02_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8.17f, 25f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Leaving Dungeon_c02_Scene returns to Dungeon_c00_Scene at (-7.9, 2.9), the point
    /// Dungeon_c_InPos uses.
    /// </summary>
    void Dungeon_c_B1F_2_OutPos() //ダンジョンｃ地下2から出るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_c00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-7.9f, 2.9f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The Dungeon_d_In tag lands at (8, 7.35). MiniBossBattle_b_Out and BigBossBattle_b_Out land
    /// in the same scene at (8, 29).
    /// </summary>
    void Dungeon_d_InPos() //ダンジョンｄに入るときの座標移動
    {
        SceneManager.LoadScene("Dungeon_d00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8f, 7.35f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Dungeon_d00_Scene exits to OutField_b_Scene at (-5.55, 5.05).
    /// </summary>
    void Dungeon_d_OutPos() //ダンジョンｄから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-5.55f, 5.05f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Runs for BossShadow1 with no sound or fade. MiniBossBattle_b_In uses the same (-7, 6.5)
    /// spawn in EncountEvent02.
    /// </summary>
    void MiniBossBattle_a_In()
    {
        SceneManager.LoadScene("EncountEvent00"); //ダンジョンA→A'ミニボスへイベント移行
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-7f, 6.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// The body is identical to BigBossBattle_a_Out, so tags Dungeon_b_Boss_Out and
    /// BossBattle_a_Out produce the same arrival. Changing one without the other makes the two
    /// exits diverge.
    /// </summary>
    void MiniBossBattle_a_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_b00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7.2f, 27.9f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    void BigBossBattle_a_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_b00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7.2f, 27.9f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Lands at (-8, 11.3), the point BigBossBattle_b_Z_In and Boss_MiniToBig also use.
    /// </summary>
    void BigBossBattle_a_Z_In() //ダンジョンA→A'ボスzへイベント移行
    {
        SceneManager.LoadScene("EncountEvent00_Z");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8f, 11.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Both Z boss exits load Dungeon_c02_Scene but at different points: (8.15, 14.85) here and
    /// (-8.17, 17) in BigBossBattle_b_Z_Out.
    /// </summary>
    void BigBossBattle_a_Z_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_c02_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.15f, 14.85f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    void MiniBossBattle_b_In() //ダンジョンB→B'ミニボスへイベント移行
    {
        SceneManager.LoadScene("EncountEvent02");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-7f, 6.5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The body is identical to BigBossBattle_b_Out; both return to Dungeon_d00_Scene at (8, 29).
    /// </summary>
    void MiniBossBattle_b_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_d00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8f, 29f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    void BigBossBattle_b_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_d00_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8f, 29f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Runs for BossShadow2_z with no sound or fade and loads EncountEvent02_Z.
    /// </summary>
    void BigBossBattle_b_Z_In() //ダンジョンB→B'ボスzへイベント移行
    {
        SceneManager.LoadScene("EncountEvent02_Z");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8f, 11.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    void BigBossBattle_b_Z_Out() //ボスイベントから戻るとき1
    {
        SceneManager.LoadScene("Dungeon_c02_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8.17f, 17f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Runs from the Warp_Boss tag without sound or fade and sends the ball to OutField_a_Scene at
    /// (8.64, 5), the point Start and Retry1 use.
    /// </summary>
    void BossBattle_a_Warp()
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.64f, 5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Reposition-only and not called in this class. It moves the ball within the current scene to
    /// (-8, 11.3), the arrival point of both Z boss entrances, without loading, touching timeScale
    /// or playing sound.
    /// </summary>
    public void Boss_MiniToBig() //ミニボスからボスへ移るとき
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8f, 11.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only: returns the ball to (8.64, 5) in whatever scene is currently loaded, with
    /// no load, sound or spawn effect.
    /// </summary>
    public void BossBattle_win() //ボス勝利後の座標移動
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.64f, 5f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Runs for EncountShadow1 with no sound or fade. EncountBattle_b_In uses the same (-8, 0.6)
    /// arrival in EncountEvent03.
    /// </summary>
    void EncountBattle_a_In() //フィールドA→A'ミニボスへイベント移行
    {
        SceneManager.LoadScene("EncountEvent01");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8f, 0.6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Returns to OutField_a_Scene at (6.95, 20.3). EncountBattle_a_Out2 must keep the same point.
    /// </summary>
    void EncountBattle_a_Out1() //ボスイベントから戻るとき
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(6.95f, 20.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Same (6.95, 20.3) as EncountBattle_a_Out1 but with no load, so the point lands in whatever
    /// scene is already loaded.
    /// </summary>
    public void EncountBattle_a_Out2() //ボスイベントから戻るとき
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(6.95f, 20.3f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Runs for EncountShadow2 with no sound or fade and loads EncountEvent03.
    /// </summary>
    void EncountBattle_b_In() //フィールドB→B'ミニボスへイベント移行
    {
        SceneManager.LoadScene("EncountEvent03");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-8f, 0.6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// Returns to OutField_b_Scene at (-2.5, 22). EncountBattle_b_Out2 repeats this point without a
    /// load.
    /// </summary>
    void EncountBattle_b_Out1() //ボスイベントから戻るとき
    {
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-2.5f, 22f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only twin of EncountBattle_b_Out1, with no sound, fade or timeScale change.
    /// </summary>
    public void EncountBattle_b_Out2() //ボスイベントから戻るとき
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-2.5f, 22f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Town_a_Scene is entered at (8.64, 12). The room exit, Town_a_Room_OutPos1, lands elsewhere
    /// in that scene, at (-3.6, 5.2).
    /// </summary>
    void Town_a_InPos() //タウンAに入るときの座標移動
    {
        SceneManager.LoadScene("Town_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(8.64f, 12f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The Town_a_Scene exit leads to OutField_b_Scene at (7.2, -1.6). Town_a_OutPos2 repeats this
    /// point without loading.
    /// </summary>
    void Town_a_OutPos1()//タウンAから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_b_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7.2f, -1.6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only counterpart of Town_a_OutPos1 with the same coordinates.
    /// </summary>
    public void Town_a_OutPos2()//タウンAから出るときの座標移動
    {        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7.2f, -1.6f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Town_a_Room_Scene is entered at (5.1, 2.8).
    /// </summary>
    void Town_a_Room_InPos() //タウンRに入るときの座標移動
    {
        SceneManager.LoadScene("Town_a_Room_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(5.1f, 2.8f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The room exit returns to Town_a_Scene at (-3.6, 5.2), not at the town's own entrance point.
    /// </summary>
    void Town_a_Room_OutPos1() //Rから出るときの座標移動
    {
        SceneManager.LoadScene("Town_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-3.6f, 5.2f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only counterpart of Town_a_Room_OutPos1, keeping the same (-3.6, 5.2).
    /// </summary>
    public void Town_a_Room_OutPos2() //Rから出るときの座標移動
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-3.6f, 5.2f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reached through Sky_In, the one fading branch with no one-shot. The ball arrives at (-2.15,
    /// 30).
    /// </summary>
    void Sky_InPos() //Skyに入るときの座標移動
    {
        SceneManager.LoadScene("Sky_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(-2.15f, 30f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Sky_Scene exits to OutField_a_Scene at (2.7, 27). Sky_OutPos2 repeats this point without a
    /// load.
    /// </summary>
    void Sky_OutPos1()//Skyから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(2.7f, 27f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only counterpart of Sky_OutPos1.
    /// </summary>
    public void Sky_OutPos2()//Skyから出るときの座標移動
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(2.7f, 27f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
    /// <summary>
    /// BigTree_Scene is entered at (7.5, 8).
    /// </summary>
    void BigTree_InPos() //BigTreeに入るときの座標移動
    {
        SceneManager.LoadScene("BigTree_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(7.5f, 8f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// The BigTree_Scene exit returns to OutField_a_Scene at (6.85, 9.68). BigTree_OutPos2 repeats
    /// this point without a load.
    /// </summary>
    void BigTree_OutPos1()//BigTreeから出るときの座標移動
    {
        SceneManager.LoadScene("OutField_a_Scene");
        Time.timeScale = 1f;
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(6.85f, 9.68f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }

    /// <summary>
    /// Reposition-only counterpart of BigTree_OutPos1. Like the other reposition-only methods, it
    /// does not reset timeScale, so it runs at whatever timeScale is current.
    /// </summary>
    public void BigTree_OutPos2()//BigTreeから出るときの座標移動
    {
        ball.SetActive(false);
        smokeEf.SetActive(false);
        ball.transform.position = new Vector2(6.85f, 9.68f);
        ball.transform.rotation = Quaternion.identity;
        ball.SetActive(true);
        smokeEf.SetActive(true);
    }
}
