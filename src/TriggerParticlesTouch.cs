/*
 * When the object's collider is clicked, restarts its particle system from the beginning and plays
 * its AudioSource if one is attached.
 */
using UnityEngine;

public class TriggerParticlesTouch : MonoBehaviour
{

	void Start ()
	{
	}
	

	void Update ()
	{
	}
	
	void OnMouseDown ()
	{
		gameObject.GetComponent<ParticleSystem>().Stop();	
		gameObject.GetComponent<ParticleSystem>().Play();	

		if (gameObject.GetComponent<AudioSource> () != null) {
			gameObject.GetComponent<AudioSource>().Play();	
		}	
	}
}
