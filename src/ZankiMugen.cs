/*
 * Holds a static flag, reset to false in Start, that mirrors a toggle's state and is read through
 * getMugenOnOff. Each toggle change logs the new state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ZankiMugen : MonoBehaviour
{
    //変数：トグル
    public Toggle toggle;
    public static bool zankiMugenOnOff = false;//変数：zankiMugenOnOff

    // Start is called before the first frame update
    void Start()
    {
        // The value is static, so any instance's Start clears it even while the toggle still shows
        // on.
        zankiMugenOnOff = false;
    }

    //トグルが押された時
    public void OnToggleChanged()
    {
        zankiMugenOnOff = (toggle.isOn) ? true : false;
        if (zankiMugenOnOff == false)
        {
            Debug.Log("オフ");
        }
        if (zankiMugenOnOff == true)
        {
            Debug.Log("オン");
        }
    }

    //ゲッター：無限モードのオンオフ
    public static bool getMugenOnOff()
    {
        return zankiMugenOnOff;
    }
}
