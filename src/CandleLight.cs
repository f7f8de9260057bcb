/*
 * Every 0.05 seconds, retints the attached Light so its green channel oscillates between 0.7 and
 * 1.0.
 */
using UnityEngine;

public class CandleLight : MonoBehaviour
{
	
		
	void Start ()
	{
	}

	float delay;
	
	void Update ()
	{
		this.delay -= Time.deltaTime;
		
		if (this.delay > 0)
		{
			return;	
		}
		
		GetComponent<Light>().color = new Color(1, 0.7F + Mathf.Sin(Time.time * 10)*.15F + .15F, .35F);

		this.delay = 0.05F;
	}

 
}
