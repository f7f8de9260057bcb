using UnityEngine;

public class WheelRotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns 20 degrees per second about the local X axis, regardless of frame rate.
        transform.Rotate(20 * Time.deltaTime, 0, 0);
    }
}
