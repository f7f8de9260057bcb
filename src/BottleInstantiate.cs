using UnityEngine;

public class BottleInstantiate : MonoBehaviour {
    public GameObject bottle;
    public Transform Boi;
    // Use this for initialization
    void Start () {
        // Launches the object along its local forward axis at 9 units per second; it needs a
        // Rigidbody.
        GetComponent<Rigidbody>().velocity = transform.forward * 9;

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
