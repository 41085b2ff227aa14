/*
 * Gives the same hit reaction as the Spine boss controller, driven through a SpriteStudio root:
 * idle on start, damage on a player-side collision, and idle again 0.24 seconds later.
 */
using UnityEngine;

/*SpriteStudioを使ったボスの上下運動とかの基本アニメーション（これを写経して改変していけば他のキャラも作れる）*/

public class BossAnimationController_SS : MonoBehaviour
{
    //アニメーションの切り替え用
    private enum AnimationType {
        /// <summary>
        /// The enum values 0 and 1 are passed as animation indexes, so this order must match the
        /// order of animations in the SpriteStudio data.
        /// </summary>
        animation,
        damage,
    }

    public GameObject ssAnim;

    private Script_SpriteStudio_Root spriteStudioRoot;

    // Start is called before the first frame update
    void Start()
    {
        spriteStudioRoot = ssAnim.GetComponent<Script_SpriteStudio_Root>();
        spriteStudioRoot.AnimationPlay((int)AnimationType.animation, 0);
    }

    //ぶつかった時にキャラのアニメーションを変化させる処理
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer" || collision.gameObject.tag == "PlayerFireball" || collision.gameObject.tag == "Bomb")
        {
            spriteStudioRoot.AnimationPlay((int)AnimationType.damage, 1);
            Invoke("DamegeComplete", 0.24f);
        }
    }

    void DamegeComplete()
    {
        spriteStudioRoot.AnimationPlay((int)AnimationType.animation, 0);
    }
}
