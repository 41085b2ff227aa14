using UnityEngine;

public class OnloadDestroy : MonoBehaviour
{
	// Start is called before the first frame update
    	void Start()
	{
        	// Removes the object named OnloadObjects when this scene starts.
        	GameObject obj = GameObject.Find("OnloadObjects");
        	Destroy(obj);
    	}
}
