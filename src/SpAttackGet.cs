/*
 * Handles picking up a special-attack item. When the Player enters the trigger, it spawns a burst
 * effect and starts a short slow-motion coroutine that hides the stop buttons and flippers, then
 * restores them. After 0.3 s it tells the PlayerBall's fireBall02Generator to start the attack and
 * destroys the item's root object. The coroutine runs on this component, so it has to finish
 * before the root is destroyed; otherwise timeScale stays at 0.1 and the hidden objects stay off.
 */
using System.Collections;
using UnityEngine;

public class SpAttackGet : MonoBehaviour {

    GameObject spAt;
    GameObject parent;
    public GameObject deathEffPrefab;
    public Vector3 deEf_scale = new Vector3(1,1,1);
    GameObject deathEff;
    public GameObject spAtEffPrefab; //星
    public Vector3 spAtEf_scale = new Vector3(1,1,1);
    GameObject spAtEff;
    fireBall02Generator apAtOn;
    GameObject stopUI1;
    GameObject stopUI2;
    GameObject[] FLC;
    GameObject[] FRC;
    
    // Start is called before the first frame update
    void Start() {
        // The root is the topmost ancestor, so destroying it also removes this component.
        parent = transform.root.gameObject;
        apAtOn = GameObject.Find("PlayerBall").GetComponent<fireBall02Generator>();
    }

    void OnTriggerEnter2D(Collider2D itemTri) {
        if (itemTri.gameObject.tag == "Player") {
            // The prefab's scale is set before Instantiate so that the copy takes deEf_scale.
            deathEffPrefab.transform.localScale = deEf_scale;
            deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
            // The effect lives for its particle system's main duration.
            Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);
            StartCoroutine(stopMotion(0f));
            // Invoke counts scaled time. The coroutine's waits total about 0.22 scaled seconds, so
            // it restores everything before this 0.3 s call destroys the root.
            Invoke("Destroy", 0.3f);
        }
    }

    /// <summary>
    /// Inside this method, Destroy(parent) calls Object.Destroy because it takes an argument; it
    /// does not call this parameterless method again.
    /// </summary>
    void Destroy() {
        apAtOn.SpAttackGo();
        Destroy(parent);
    }

    ///Time.timeScaleを使ったスローモーション処理///////////////////////////////////////////////////////////
    IEnumerator stopMotion(float duration) {
        // A zero-second wait still resumes only on a later frame, so the slow motion starts after
        // the pickup frame.
        yield return new WaitForSeconds(0f);

        // timeScaleを使ったスローモーション.
        Time.timeScale = 0.1f;
        stopUI1 = GameObject.Find("StopButtonCanvas1");
        stopUI1.SetActive(false);
        stopUI2 = GameObject.Find("StopButtonCanvas2");
        stopUI2.SetActive(false);
        // The arrays are kept so that the same flippers can be turned back on;
        // FindGameObjectsWithTag returns only active objects.
        FLC =  GameObject.FindGameObjectsWithTag("Flipper_L");
        FRC =  GameObject.FindGameObjectsWithTag("Flipper_R");
        foreach (GameObject FLCObj in FLC) {
            FLCObj.SetActive(false);
        }
        foreach (GameObject FRCObj in FRC) {
            FRCObj.SetActive(false);
        }

        spAtEffPrefab.transform.localScale = spAtEf_scale;
        spAtEff = Instantiate(spAtEffPrefab, transform.position, Quaternion.identity);
        Destroy(spAtEff, spAtEffPrefab.GetComponent<ParticleSystem>().main.duration);
        // Parenting the star effect under chara_Asset makes it follow that object.
        spAtEff.transform.parent = GameObject.Find("chara_Asset").transform;

        // timeScaleの変更を待つ.
        yield return new WaitForSeconds(0.21f);

        // This runs after the 0.21 s scaled wait, which is about 2.1 s of real time at timeScale
        // 0.1. Everything hidden above is shown again before normal speed returns.
        stopUI1.SetActive(true);
        stopUI2.SetActive(true);
        foreach (GameObject FLCObj in FLC) {
            FLCObj.SetActive(true);
        }
        foreach (GameObject FRCObj in FRC) {
            FRCObj.SetActive(true);
        }
        Time.timeScale = 1f;
    }
}
