using UnityEngine;

public class TriggerParticlesTimer : MonoBehaviour
{
	/// Amount of time to wait before triggering the effect
	public float delay = 0;
	
	/// Amount of time to wait after first triggers before retriggering
	public float interval;	

	void Start ()
	{
		// The first burst waits for delay; every later one waits for interval.
		t = delay;
	}
	
	float t;
	
	void Update ()
	{
		t -= Time.deltaTime;
		
		if (t > 0)
		{
			return;	
		}
		
		// Stopping before playing restarts the effect from the beginning even while it is still
		// emitting.
		gameObject.GetComponent<ParticleSystem>().Stop();	
		gameObject.GetComponent<ParticleSystem>().Play();	
		
		// Sound is optional; without an AudioSource only the particles play.
		if (gameObject.GetComponent<AudioSource> () != null) {
			gameObject.GetComponent<AudioSource>().Play();	
		}
		
		// An interval of zero or less makes the effect restart on every frame.
		t = interval;
	}
}
