/*
 * Swaps the attached Light's cookie through the cookies array once every interval seconds. It
 * starts with the first entry and wraps back to index 0 after the last one.
 */
using UnityEngine;

public class CycleCookiesTimer : MonoBehaviour
{
	public Cubemap[] cookies;	
	
	/// Amount of time to wait before triggering effect
	public float interval = 5;
		
	void Start ()
	{
		this.gameObject.GetComponent<Light>().cookie = cookies[0];	
		
		this.t = this.interval;
	}

	float t;
	int i;
	
	void Update ()
	{
		this.t -= Time.deltaTime;
		
		if (this.t > 0)
		{
			return;	
		}
		
		this.i++;
		if (i >= this.cookies.Length) 
		{
			this.i = 0;
		}
		
		this.gameObject.GetComponent<Light>().cookie = cookies[i];

		this.t = this.interval;
	}

 
}
