/*
 * Runs a pickup that summons two helper objects and then respawns itself on a timer. Start hides
 * summonItem and, after startSpwanTime, plays a spawn effect and reveals the item 0.3 seconds
 * later. When an object tagged Player enters the trigger, two prefabs are instantiated at this
 * position and the item is hidden. After subPlayerActiveTime plus reSpwanTime the same
 * effect-then-reveal pair runs again, so the cycle repeats on each pickup.
 */
using UnityEngine;

public class SubPlayer_Summon_Solo : MonoBehaviour
{
	public GameObject summonItem;
	public GameObject subPlayerPrefab1;
	public GameObject subPlayerPrefab2;
	private GameObject subPlayer1;
	private GameObject subPlayer2;
	public float startSpwanTime;
	public float subPlayerActiveTime;
	public float reSpwanTime;

	public GameObject spawnEffPrefab;
	private GameObject spawnEff;
	public GameObject getEffPrefab;
	private GameObject getEff;
	public Vector3 spEf_scale = new Vector3(1, 1, 1);
	public Vector3 getEf_scale = new Vector3(1, 1, 1);

    // Start is called before the first frame update
    void Start()
    {
        summonItem.SetActive(false);
		Invoke("StartItemOn1", startSpwanTime);
    }

	void StartItemOn1()
	{
		spawnEffPrefab.transform.localScale = spEf_scale;
        spawnEff = Instantiate(spawnEffPrefab, transform.position, Quaternion.identity);
        Destroy(spawnEff, spawnEffPrefab.GetComponent<ParticleSystem>().main.duration); 
		
		Invoke("StartItemOn2", 0.3f);
	}

	void StartItemOn2()
	{
		summonItem.SetActive(true);
	}

	void OnTriggerEnter2D(Collider2D subTri)
	{
		GameObject SubCollision = subTri.gameObject;
		if (SubCollision.tag == "Player")
		{
			getEffPrefab.transform.localScale = getEf_scale;
        	getEff = Instantiate(getEffPrefab, transform.position, Quaternion.identity);
        	Destroy(getEff, getEffPrefab.GetComponent<ParticleSystem>().main.duration); 
			
			subPlayer1 = Instantiate(subPlayerPrefab1, transform.position, Quaternion.identity);
			subPlayer2 = Instantiate(subPlayerPrefab2, transform.position, Quaternion.identity);
			summonItem.SetActive(false);
			
			// The two delays are chained: with subPlayerActiveTime 10 and reSpwanTime 5, the spawn
			// effect plays 15 s after pickup and the item reappears at 15.3 s.
			Invoke("reStartItemOn1", subPlayerActiveTime);
		}
	}
	void reStartItemOn1()
	{
		Invoke("reStartItemOn2", reSpwanTime);
	}

	void reStartItemOn2()
	{
		spawnEffPrefab.transform.localScale = spEf_scale;
        spawnEff = Instantiate(spawnEffPrefab, transform.position, Quaternion.identity);
        Destroy(spawnEff, spawnEffPrefab.GetComponent<ParticleSystem>().main.duration); 

		Invoke("reStartItemOn3", 0.3f);
	}

	void reStartItemOn3()
	{
		summonItem.SetActive(true);		
	}
}
