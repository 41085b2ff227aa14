using UnityEngine;

public class Flipper_R_Conttoller : MonoBehaviour
{
    public GameObject rightFlipper;
    private Rigidbody2D rightFlipperRigid;
    public float torqueForce;
    private bool push = false;

    // Start is called before the first frame update
    void Start()
    {
        rightFlipperRigid = rightFlipper.GetComponent<Rigidbody2D>();
        
    }

    //UIボタン設定
    //フリッパーを動かす
    public void RFlipperDown(){
        // A held UI button keeps push true, which works alongside C, the right arrow or the
        // Flipper_R button.
        push = true;
    }

    //フリッパーを戻す
    public void RFlipperUp(){
        push = false;
    }

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        // Torque is added on every physics step while any input is held. Nothing here pushes the
        // flipper back on release.
        if (push || Input.GetKey(KeyCode.C) || Input.GetKey(KeyCode.RightArrow) || Input.GetButton("Flipper_R"))
        {
            flipperUp();
        }
    }

    private void flipperUp()
    {
        // The torque is negated so the right flipper turns opposite to the left, which uses
        // +torqueForce.
        AddTorque(rightFlipperRigid, -torqueForce);
    }

    private void AddTorque(Rigidbody2D rigid, float force)
    {
        rigid.AddTorque(force);
    }
}
