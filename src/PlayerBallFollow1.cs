using UnityEngine;

public class PlayerBallFollow1 : MonoBehaviour
{
    public GameObject objTarget;
    public Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        updatePostion();
    }

    /// <summary>
    /// LateUpdate runs after the target has moved this frame. Local positions are added, so offset
    /// is in parent space.
    /// </summary>
    void LateUpdate(){
        updatePostion();
    }

    void updatePostion(){
        Vector3 targetPos = objTarget.transform.localPosition;
        transform.localPosition = targetPos + offset;
    }
}
