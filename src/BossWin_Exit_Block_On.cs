using UnityEngine;

//ボス戦を勝利するとボスエリアと出入口を繋いでいるブロックを表示させる
public class BossWin_Exit_Block_On : MonoBehaviour
{
    Collider2D blockColl;
    // Start is called before the first frame update
    void Start()
    {
        blockColl = GetComponent<Collider2D> ();
        // The collider is off from Start, so the block collides only after BossExitBlockOn.
        blockColl.enabled = false;
    }

    public void BossExitBlockOn(){
      blockColl.enabled = true;
      Debug.Log("ブロックオン");
    }
}
