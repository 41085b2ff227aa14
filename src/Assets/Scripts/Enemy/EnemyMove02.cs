/*
 * Patrols between random points in moveSpots, pausing at each one. On arriving it plays the
 * action01a Spine animation and turns the guard object on. After startWaitTime it switches back to
 * the looping animation, turns the guard off and heads for a new point.
 */
using UnityEngine;

using Spine;
using Spine.Unity;

// 移動する敵
public class EnemyMove02 : MonoBehaviour
{
    public float speed;
    private float waitTime;
    public float startWaitTime;

    public GameObject spineAnim;
    private SkeletonAnimation charaAnim;
    private Spine.AnimationState charaState;

    public Transform[] moveSpots;
    private int randaomSpot;

    public monster010_Guard_OnOff gOnOff;

    // Start is called before the first frame update
    void Start()
    {
        waitTime = startWaitTime;
        randaomSpot = Random.Range(0, moveSpots.Length);

        charaAnim = spineAnim.GetComponent<SkeletonAnimation>();
        charaState = charaAnim.state;

    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector2.MoveTowards(transform.position, moveSpots[randaomSpot].position, speed * Time.deltaTime);

        if (Vector2.Distance(transform.position, moveSpots[randaomSpot].position) < 0.2f)
        {
            if (waitTime <= 0)
            {
                randaomSpot = Random.Range(0, moveSpots.Length);
                waitTime = startWaitTime;
                charaState.SetAnimation(0, "animation", true);
                gOnOff.GuardOff();

            }
            else
            {
                // Exact equality holds only on the first frame at a spot, before any deltaTime is
                // subtracted, so the guard and the one-shot animation start once per stop. With a
                // startWaitTime of 0 or less this branch is never reached.
                if (waitTime == startWaitTime)
                {
                    charaState.SetAnimation(0, "action01a", false);
                    gOnOff.GuardOn();
                }
                waitTime -= Time.deltaTime;
            }
        }
    }
}
