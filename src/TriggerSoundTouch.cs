/*
 * When the object's collider is clicked, plays its attached AudioSource if one exists.
 */
using UnityEngine;

public class TriggerSoundTouch : MonoBehaviour
{

	void Start ()
	{
	}
	

	void Update ()
	{
	}
	
	void OnMouseDown ()
	{
		if (gameObject.GetComponent<AudioSource> () != null) {
			gameObject.GetComponent<AudioSource>().Play();	
		}	
	}
}
