/*
 * Pushes the ball straight up with a force of (0, 2000), which is pinPower 10 times 200, and plays
 * the launcher sound each time. A launch happens either through pushUp or when a launch key is
 * released while this trigger overlaps a Controller_OnOff collider.
 */
using UnityEngine;

public class PlayerBallController : MonoBehaviour
{
    public GameObject ball;
    Rigidbody2D ballRb;

    float pinPower;
    bool push = false;

    AudioSource launcherSE;

    // Start is called before the first frame update
    void Start() {
        ballRb = ball.GetComponent<Rigidbody2D> ();

        pinPower = 10;

        //ランチャーからボールを発射時のSE
        AudioSource[] audioSources = GetComponents<AudioSource>();
        // Index 0 requires at least one AudioSource on this object; its clip is the launch sound.
        launcherSE = audioSources[0];
    }

    public void pushDown(){
        push = true;
    }

    public void pushUp(){
        push = false;
        launcherSE.PlayOneShot(launcherSE.clip);
        Vector2 force = new Vector2(0, 1);
        // AddForce uses ForceMode2D.Force by default, so the ball's mass and the physics step
        // scale how much speed this one call gives.
        ballRb.AddForce(force * pinPower * 200);
    }

    void OnTriggerStay2D(Collider2D collision) {
        if (collision.gameObject.tag == "Controller_OnOff") {
            // GetKeyUp and GetButtonDown report true only in the frame of the release or press,
            // and they are checked only while the overlap lasts.
            if (Input.GetKeyUp (KeyCode.Space)
            || Input.GetKeyUp (KeyCode.Return)
            || Input.GetKeyUp (KeyCode.UpArrow)
            || Input.GetKeyUp (KeyCode.X)
            || Input.GetButtonDown ("PlayerFire")) {
            launcherSE.PlayOneShot(launcherSE.clip);
                Vector2 force = new Vector2(0, 1);
                ballRb.AddForce(force * pinPower * 200);
            }
        }
    }
}
