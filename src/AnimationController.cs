/*
 * Drives a Spine skeleton's track 0. Start loops "00idle", and a collision with anything tagged
 * Enemy, BossEnemy, EncountEnemy or BigTree plays "01atk" once. A delayed call 0.3 seconds later
 * puts the looping idle back.
 */
using UnityEngine;
using Spine;
using Spine.Unity;
using AnimationState = Spine.AnimationState;

public class AnimationController : MonoBehaviour
{
    public GameObject spineAnim;
    SkeletonAnimation charaAnim;
    AnimationState charaState;

    // Start is called before the first frame update
    void Start() {
        charaAnim = spineAnim.GetComponent<SkeletonAnimation> ();
        charaState = charaAnim.state;

        //アニメーションを変える //アニメーションループするか
        charaState.SetAnimation(0, "00idle", true);
    }

    void OnCollisionEnter2D (Collision2D collision) {
        if (collision.gameObject.tag == "Enemy" || collision.gameObject.tag == "BossEnemy" || collision.gameObject.tag == "EncountEnemy" || collision.gameObject.tag == "BigTree"){
            charaState.SetAnimation(0, "01atk", false);
            // Invoke finds AttackComplete by its name string, so renaming that method would leave
            // the attack pose showing.
            Invoke("AttackComplete", 0.3f);
        }

    }

    void AttackComplete() {
        charaState.SetAnimation(0, "00idle", true);
    }

}
