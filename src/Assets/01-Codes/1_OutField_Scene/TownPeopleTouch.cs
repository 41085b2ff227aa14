/*
 * Plays contact particles when characters bump this object. Start resets both effect prefabs to
 * unit scale, and each collision sets their configured scales before use. Player or SubPlayer
 * contacts spawn a touch effect at every contact point, and Player contacts also spawn a face
 * effect on this object.
 */
using UnityEngine;

public class TownPeopleTouch : MonoBehaviour
{
	public GameObject touchEffPrefab;
	private GameObject touchEff;
	public GameObject faceEffPrefab;
	private GameObject faceEff;
	public Vector3 touchEf_scale = new Vector3(1, 1, 1);
	public Vector3 faceEf_scale = new Vector3(1, 1, 1);

	void Start () 
    {
		touchEffPrefab.transform.localScale = new Vector3(1, 1, 1);
		faceEffPrefab.transform.localScale = new Vector3(1, 1, 1);
	}
	void Update () 
    {
	}
	void OnCollisionEnter2D(Collision2D collision)
    {
		touchEffPrefab.transform.localScale = touchEf_scale;
		faceEffPrefab.transform.localScale = faceEf_scale;

		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "SubPlayer")
		{
			foreach(ContactPoint2D point in collision.contacts)
			{
				touchEff = Instantiate(touchEffPrefab, point.point, Quaternion.identity);
				Destroy(touchEff, touchEffPrefab.GetComponent<ParticleSystem>().main.duration); 
			}
		}
		if (collision.gameObject.tag == "Player")
		{
			faceEff = Instantiate(faceEffPrefab, transform.position, transform.rotation);
			// Parenting keeps the face effect on this object while it moves, until its timed
			// destroy.
			faceEff.transform.parent = transform;
			Destroy(faceEff, faceEffPrefab.GetComponent<ParticleSystem>().main.duration); 
		}
    }
}	
