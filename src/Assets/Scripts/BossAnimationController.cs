/*
 * Runs a boss's Spine idle loop and swaps in a one-shot damage clip when a player-side object hits
 * it. Start caches the animation state, and both the collision handler and the delayed return
 * drive it on track 0.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

/*Spineを使ったボスの上下運動とかの基本アニメーション（これを写経して改変していけば他のキャラも作れる）*/

public class BossAnimationController : MonoBehaviour
{
    /// <summary>
    /// Start reads a SkeletonAnimation from this object, so the component must be present on it.
    /// </summary>
    public GameObject spineAnim;

    SkeletonAnimation charaAnim;
    Spine.AnimationState charaState;

    // Start is called before the first frame update
    void Start()
    {
        charaAnim = spineAnim.GetComponent<SkeletonAnimation>();
        charaState = charaAnim.state;
        charaState.SetAnimation(0, "animation", true);
    }

    //ぶつかった時にキャラのアニメーションを変化させる処理
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer" || collision.gameObject.tag == "PlayerFireball" || collision.gameObject.tag == "Bomb")
        {
            charaState.SetAnimation(0, "damage", false);
            Invoke("DamegeComplete", 0.24f);
        }
    }

    void DamegeComplete()
    {
        charaState.SetAnimation(0, "animation", true);
    }
}
