using UnityEngine;

public class ef_BossStage_Off : MonoBehaviour
{
    public GameObject ef;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    //綱引きの時の紐の「ゆるゆるエフェクト」をオフにする
    public void efBossStageOff()
    {
        // Nothing in this class sets the ef object active again.
        ef.SetActive(false);
    }
}
