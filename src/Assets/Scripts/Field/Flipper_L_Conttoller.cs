/*
 * Applies torqueForce to the left flipper's Rigidbody2D on each physics step while the UI button
 * is held, or while Z, Left Arrow or the Flipper_L button is down.
 */
using UnityEngine;

public class Flipper_L_Conttoller : MonoBehaviour
{
    public GameObject leftFlipper;
    private Rigidbody2D leftFlipperRigid;
    public float torqueForce;
    private bool push = false;


    void Start()
    {
        leftFlipperRigid = leftFlipper.GetComponent<Rigidbody2D>();
        
    }

    //UIボタン設定
    //フリッパーを動かす
    public void LFlipperDown(){
        // push stays true from LFlipperDown until LFlipperUp, so the UI button acts as a hold.
        push = true;
    }

    //フリッパーを戻す
    public void LFlipperUp(){
        push = false;
    }

    // FixedUpdate is called once per physics step
    void FixedUpdate()
    {
        if (push || Input.GetKey(KeyCode.Z) || Input.GetKey(KeyCode.LeftArrow) || Input.GetButton("Flipper_L"))
        {
            flipperUp();
        }
    }

    private void flipperUp()
    {
        AddTorque(leftFlipperRigid, torqueForce);
    }

    private void AddTorque(Rigidbody2D rigid, float force)
    {
        rigid.AddTorque(force);
    }
}
