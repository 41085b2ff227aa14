/*
 * Removes a summoned helper after a fixed delay: Start caches the root of this object's hierarchy
 * and schedules Destroy1 after destroyTime seconds, which plays a scaled death particle effect at
 * this position and then destroys that whole root, not just this object.
 */
using UnityEngine;

public class SubPlayer_Destroy : MonoBehaviour
{
	public GameObject subPlayerObj;
	private GameObject subPlayerParent;
	public float destroyTime;

	public GameObject deathEffPrefab;
	private GameObject deathEff;
	public Vector3 deEf_scale = new Vector3(1, 1, 1);

    // Start is called before the first frame update
    void Start()
    {
        subPlayerParent = this.transform.root.gameObject;
        Invoke("Destroy1", destroyTime);
    }

    void Destroy1()
    {
        deathEffPrefab.transform.localScale = deEf_scale;
        deathEff = Instantiate(deathEffPrefab, transform.position, Quaternion.identity);
        Destroy(deathEff, deathEffPrefab.GetComponent<ParticleSystem>().main.duration); 

        Destroy(subPlayerParent);
    }
}
