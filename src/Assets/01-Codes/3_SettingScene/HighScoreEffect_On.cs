using UnityEngine;

public class HighScoreEffect_On : MonoBehaviour
{
	ParticleSystem particle;

    // Start is called before the first frame update
    void Start()
    {
		particle = GetComponent<ParticleSystem>();   
    }

	/// <summary>
	/// Needs Start to have run first, since particle is assigned there.
	/// </summary>
	public void HighScoreEffectOn()
	{
		particle.Play();
	}

}
