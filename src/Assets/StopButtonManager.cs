/*
 * Pauses play by setting Time.timeScale to 0, showing the black panel and the game-over and
 * restart buttons, and deactivating every flipper object; ReStart undoes each step. A pause comes
 * from a click through OnClick or, in Update, from holding either Control key or the StopButton
 * input.
 */
using UnityEngine;
using UnityEngine.UI;

public class StopButtonManager : MonoBehaviour {

    bool is_Stop;
    Image bp;
    Button buttonOff;
    public GameObject gameOverButton;
    public GameObject gameReStartButton;
    GameReStartButton GRB;
    AudioSource tapSE;
    /// <summary>
    /// Flippers are stored at pause time because FindGameObjectsWithTag returns only active
    /// objects, so ReStart could not find them again after deactivation.
    /// </summary>
    GameObject[] FLC;
    GameObject[] FRC;
    bool One;

    void Start() {
        bp = GameObject.Find("StopBlackPanel").GetComponent<Image>();
        buttonOff = this.gameObject.GetComponent<Button>();

        tapSE = GetComponent<AudioSource>();
        One = true;
    }

    void Update () {
        // One lets the key path pause once instead of on every frame the key is held; ReStart sets
        // it back.
        if (One) {
            if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || Input.GetButton("StopButton")) {
            OnClick();
            One = false;
            } 
        } 
    }

    public void OnClick() {
        tapSE.PlayOneShot(tapSE.clip);
        Time.timeScale = 0;
        bp.enabled = true;
        buttonOff.enabled = false;
        gameOverButton.SetActive(true);
        gameReStartButton.SetActive(true);
        GRB = GameObject.Find("GameReStartButton_Script").GetComponent<GameReStartButton>();
        GRB.GRB_On();
        FLC = GameObject.FindGameObjectsWithTag("Flipper_L");
        FRC = GameObject.FindGameObjectsWithTag("Flipper_R");
        foreach (GameObject obj in FLC) {
            obj.SetActive(false);
        }
        foreach (GameObject obj in FRC) {
            obj.SetActive(false);
        }
    }

    public void Stop()
    {
    }

    /// <summary>
    /// Expects OnClick to have run first, since it walks the flipper arrays OnClick fills.
    /// </summary>
    public void ReStart() {
        Time.timeScale = 1;
        bp.enabled = false;
        buttonOff.enabled = true;
        gameReStartButton.SetActive(false);
        gameOverButton.SetActive(false);
        One = true;
        foreach (GameObject obj in FLC) {
            obj.SetActive(true);
        }
        foreach (GameObject obj in FRC) {
            obj.SetActive(true);
        }
    }
}
