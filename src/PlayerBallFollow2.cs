using UnityEngine;

public class PlayerBallFollow2 : MonoBehaviour
{
    GameObject targetObj;
    Vector3 m_velocity;

    public float m_speed = 5;
    public float m_attenuation = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        // Looked up by name once. The target must exist at Start.
        targetObj = GameObject.Find("PlayerBall");
    }

    // Update is called once per frame
    void Update()
    {
        m_velocity += (targetObj.transform.position - transform.position) * m_speed;
        m_velocity *= m_attenuation;

        // Example: at distance 1, velocity becomes (0+5)*0.5 = 2.5, times deltaTime 0.016 ≈ 0.04
        // moved. The scaled value is stored back for the next frame.
        transform.position += m_velocity = m_velocity * Time.deltaTime;
    }
}
