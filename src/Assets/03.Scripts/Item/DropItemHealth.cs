/*
 * Drives a dropped pickup that the player collects by touch. It cannot be collected for its first
 * 0.2 s. While it overlaps a "SubPlayerRange" trigger it drifts toward the "SubPlayer" object.
 * After enough touches it adds its score, times a level multiplier, to the score and experience
 * labels, then removes its root object. Left alone, it waits destroyTime, fades its first child's
 * sprite out and removes the root. The multiplier is static, so a LevelCheck3 or ScoreBonusReset
 * call on any instance changes it for every DropItemHealth; LevelCheck3 also pushes the value to
 * the bonus display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DropItemHealth : MonoBehaviour {

    public GameObject dropItem;
    /// <summary>
    /// Root of this object's hierarchy; the whole drop, not just this collider's object, is moved
    /// by the pull and destroyed at pickup or fade-out.
    /// </summary>
    GameObject dropParent;

    /// <summary>
    /// Touches left before pickup; each Player or SubPlayer trigger entry takes one, and only the
    /// step that lands exactly on 0 pays out, so a value of 0 or below never pays.
    /// </summary>
    public int itemHP;
    //스코어
    public float scoreValue;//아이템 처치시 보상 점수
    ScoreManager sm;
    LevelManager lm;
    ScoreBonusManager sbm;
    float scoreFinal;//아이템 처치시 추가될 점수(보너스까지 포함)
    /// <summary>
    /// Static, so one multiplier is shared by every DropItemHealth instance; it starts at 1 and is
    /// changed only by LevelCheck3 and ScoreBonusReset.
    /// </summary>
    static float scoreBonus = 1f;
    int levelcheck = 1;//레벨 체크용

    GameObject child;
    Collider2D dropColl;
    /// <summary>
    /// Alpha lost per second during the fade; from a full alpha of 1 the fade lasts about 0.1
    /// seconds.
    /// </summary>
    float alphaControlTime = 10f;//사라짐 속도
    public float destroyTime = 10f;//파괴 대기시간


    //죽었을때
    public GameObject deathEffPrefab;//파티클 프리팹
    GameObject deathEff;//폭발 파티클이 재생 후 사라지도록
    public Vector3 deEf_scale = new Vector3(1f, 1f, 1f);//파티클 크기

    GameObject targetObj;//치유 아이템 흡수용

    /// <summary>
    /// Pull velocity carried across physics steps; after each step it holds the per-step
    /// displacement, not a per-second speed.
    /// </summary>
    Vector3 m_velocity;
    float m_speed = 2f;
    float m_attenuation = 2f;
    float controltime = 1f;

    void Start()
    {
        // The three labels are found by object name, so each must exist in the scene when this
        // drop starts.
        sm = GameObject.Find("ScoreLabel").GetComponent<ScoreManager>();
        lm = GameObject.Find("LevelLabel").GetComponent<LevelManager>();
        sbm = GameObject.Find("ScoreBonusLabel").GetComponent<ScoreBonusManager>();

        dropParent = this.transform.root.gameObject;
        
        child = transform.GetChild(0).gameObject;
        dropColl = GetComponent<Collider2D>();

        // Starts uncollectable; SpriteFadeIn turns the collider back on after 0.2 seconds.
        dropColl.enabled = false;

        // First lookup of the pull target; OnTriggerStay2D looks it up again on every call.
        targetObj = GameObject.FindWithTag("SubPlayer");
        StartCoroutine(SpriteFadeIn(0.0f));
    }

    /// <summary>
    /// Maps the level passed in to a score multiplier and sends it to the bonus display. Levels 2
    /// to 9 give 1.1 to 1.8 in steps of 0.1. Levels 10 to 94 go in blocks of five, starting at 2.0
    /// and rising 0.1 per block. Levels 95 to 99 give 3.7, 3.7, 3.8, 3.9 and 4.0. For example,
    /// level 37 falls in the 35 to 39 block and gives 2.5. A level of 1, below 1 or above 99
    /// matches no branch and leaves the current multiplier as it was.
    /// </summary>
    public void LevelCheck3(int lv)//스코어 보너스
    {
        levelcheck = lv;//플레이어체크의 레벨 값이 들어옴
        if (levelcheck == 2)
        {
            scoreBonus = 1.1f;
        }
        if (levelcheck == 3)
        {
            scoreBonus = 1.2f;
        }
        if (levelcheck == 4)
        {
            scoreBonus = 1.3f;
        }
        if (levelcheck == 5)
        {
            scoreBonus = 1.4f;
        }
        if (levelcheck == 6)
        {
            scoreBonus = 1.5f;
        }
        if (levelcheck == 7)
        {
            scoreBonus = 1.6f;
        }
        if (levelcheck == 8)
        {
            scoreBonus = 1.7f;
        }
        if (levelcheck == 9)
        {
            scoreBonus = 1.8f;
        }
        //----------------------------------
        if (levelcheck == 10)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 11)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 12)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 13)
        {
            scoreBonus = 2f;
        }
        if (levelcheck == 14)
        {
            scoreBonus = 2f;
        }
        //----------------------------------
        if (levelcheck == 15)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 16)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 17)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 18)
        {
            scoreBonus = 2.1f;
        }
        if (levelcheck == 19)
        {
            scoreBonus = 2.1f;
        }
        //--------------------------------
        if (levelcheck == 20)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 21)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 22)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 23)
        {
            scoreBonus = 2.2f;
        }
        if (levelcheck == 24)
        {
            scoreBonus = 2.2f;
        }
        //------------------------------
        if (levelcheck == 25)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 26)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 27)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 28)
        {
            scoreBonus = 2.3f;
        }
        if (levelcheck == 29)
        {
            scoreBonus = 2.3f;
        }
        //--------------------------
        if (levelcheck == 30)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 31)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 32)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 33)
        {
            scoreBonus = 2.4f;
        }
        if (levelcheck == 34)
        {
            scoreBonus = 2.4f;
        }
        //------------------------------
        if (levelcheck == 35)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 36)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 37)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 38)
        {
            scoreBonus = 2.5f;
        }
        if (levelcheck == 39)
        {
            scoreBonus = 2.5f;
        }
        //----------------------------
        if (levelcheck == 40)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 41)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 42)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 43)
        {
            scoreBonus = 2.6f;
        }
        if (levelcheck == 44)
        {
            scoreBonus = 2.6f;
        }
        //---------------------------
        if (levelcheck == 45)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 46)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 47)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 48)
        {
            scoreBonus = 2.7f;
        }
        if (levelcheck == 49)
        {
            scoreBonus = 2.7f;
        }
        //----------------------------
        if (levelcheck == 50)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 51)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 52)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 53)
        {
            scoreBonus = 2.8f;
        }
        if (levelcheck == 54)
        {
            scoreBonus = 2.8f;
        }
        //-------------------------
        if (levelcheck == 55)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 56)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 57)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 58)
        {
            scoreBonus = 2.9f;
        }
        if (levelcheck == 59)
        {
            scoreBonus = 2.9f;
        }
        //--------------------------
        if (levelcheck == 60)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 61)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 62)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 63)
        {
            scoreBonus = 3f;
        }
        if (levelcheck == 64)
        {
            scoreBonus = 3f;
        }
        //------------------------
        if (levelcheck == 65)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 66)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 67)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 68)
        {
            scoreBonus = 3.1f;
        }
        if (levelcheck == 69)
        {
            scoreBonus = 3.1f;
        }
        //---------------------
        if (levelcheck == 70)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 71)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 72)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 73)
        {
            scoreBonus = 3.2f;
        }
        if (levelcheck == 74)
        {
            scoreBonus = 3.2f;
        }
        //---------------------
        if (levelcheck == 75)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 76)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 77)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 78)
        {
            scoreBonus = 3.3f;
        }
        if (levelcheck == 79)
        {
            scoreBonus = 3.3f;
        }
        //---------------------
        if (levelcheck == 80)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 81)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 82)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 83)
        {
            scoreBonus = 3.4f;
        }
        if (levelcheck == 84)
        {
            scoreBonus = 3.4f;
        }
        //---------------------
        if (levelcheck == 85)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 86)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 87)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 88)
        {
            scoreBonus = 3.5f;
        }
        if (levelcheck == 89)
        {
            scoreBonus = 3.5f;
        }
        //---------------------
        if (levelcheck == 90)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 91)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 92)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 93)
        {
            scoreBonus = 3.6f;
        }
        if (levelcheck == 94)
        {
            scoreBonus = 3.6f;
        }
        //-----------------------
        if (levelcheck == 95)
        {
            scoreBonus = 3.7f;
        }
        if (levelcheck == 96)
        {
            scoreBonus = 3.7f;
        }
        if (levelcheck == 97)
        {
            scoreBonus = 3.8f;
        }
        if (levelcheck == 98)
        {
            scoreBonus = 3.9f;
        }
        if (levelcheck == 99)
        {
            scoreBonus = 4.0f;
        }
        // Sent even when no branch matched, so the display then shows the unchanged multiplier.
        sbm.bonusScore(scoreBonus);//보너스 배율 전달, 가장 높은 단계는 4

    }

    void OnTriggerEnter2D(Collider2D itemTri)
    {       
        if(itemTri.gameObject.tag == "Player" || itemTri.gameObject.tag == "SubPlayer")
        {
            // Each entry of a Player or SubPlayer collider costs one point.
            itemHP -= 1;
            // Only the hit that reaches exactly zero pays; later entries before the root is gone
            // push the count below zero and pay nothing more.
            if (itemHP == 0)
            {
                deathEffPrefab.transform.localScale = deEf_scale;//파티클 크기 조절
                deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);//파티클 오브젝트 새로 생성
                Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration);//파티클 재생 시간 후 사라짐

                //점수추가
               scoreFinal = scoreValue * scoreBonus;//스코어 보너스

                // Death runs through Invoke with no delay, after the payout value is set above;
                // for example, a scoreValue of 100 at multiplier 2.2 yields 220.
                Invoke("Death", 0f);              
            }

        }
    }

    void OnTriggerStay2D(Collider2D itemTri)
    {        
        // Refreshed on every call, so the pull follows whichever SubPlayer-tagged object exists at
        // that moment.
        targetObj = GameObject.FindWithTag("SubPlayer");//객체 갱신
        // Only overlap with the range trigger pulls; touching the player's own colliders is
        // handled by OnTriggerEnter2D.
        if (itemTri.gameObject.tag == "SubPlayerRange")
        {
            // Adds twice the offset to the target, doubles the total, then scales it by the frame
            // time and moves the root by it. With the target 1 unit to the right, zero velocity
            // and a 0.02 s step, the values go 2, then 4, then 0.08, so the drop moves 0.08 units.
            // The next step starts from 0.08 plus twice the 0.92 still left.
            m_velocity += (targetObj.transform.position - dropParent.transform.position) * m_speed;
            m_velocity *= m_attenuation;
            // The compound assignment also stores the scaled value back into m_velocity, which
            // keeps the carried speed small between steps.
            dropParent.transform.position += m_velocity *= (Time.deltaTime * controltime);
        }
    }

    /// <summary>
    /// Destroy takes effect only at the end of the frame, so the score and experience calls below
    /// still run.
    /// </summary>
    void Death()
    {
        Destroy(dropParent);//아이템 사라짐
        sm.AddScore(scoreFinal);//점수 추가
        lm.ExpScore(scoreFinal);//경험치 추가
    }

    /// <summary>
    /// Controls the drop's lifetime in three stages: a 0.2 s grace period, a wait of destroyTime,
    /// then a fade and removal.
    /// </summary>
    IEnumerator SpriteFadeIn(float duration)
    {
        yield return new WaitForSeconds(0.2f);
        // Collecting is possible only from here on.
        dropColl.enabled = true;
        
        // If the drop is collected during this wait, destroying the root also ends this coroutine.
        yield return new WaitForSeconds(destroyTime);

        Color spriteColor = child.GetComponent<SpriteRenderer>().color;
        // The color is read once and a local copy is lowered each frame. The loop runs until alpha
        // is 0 or below; the last step can leave it slightly negative, which still renders as
        // fully transparent.
        while (spriteColor.a > 0)
        {
            spriteColor.a -= Time.deltaTime * alphaControlTime;
            child.GetComponent<SpriteRenderer>().color = new Color(spriteColor.r, spriteColor.g, spriteColor.b, spriteColor.a);
            yield return null;
        }
        // Removes the whole drop after the fade, with no score or experience given.
        Destroy(dropParent);
    }

    /// <summary>
    /// Resets the shared multiplier to 1 for every DropItemHealth at once; nothing is sent to the
    /// bonus display.
    /// </summary>
    public void ScoreBonusReset()//스코어 보너스 1로 초기화
    {
        scoreBonus = 1f;
    }


}
