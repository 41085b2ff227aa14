using UnityEngine;

public class BossWarp_On : MonoBehaviour
{
    public GameObject warpObj; //warpを配置する
    // Start is called before the first frame update
    void Start()
    {
    }

    /// <summary>
    /// Public hook. Its only effect is activating warpObj.
    /// </summary>
    public void BossWarpOn(float duration){
        warpObj.SetActive(true);
    }
}
