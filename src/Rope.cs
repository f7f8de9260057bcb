/*
 * Builds a hinged chain out of this object's direct children at startup. The parent gets a
 * kinematic Rigidbody as a fixed anchor. Each child gets a spring-enabled HingeJoint linked to the
 * body before it.
 */
using UnityEngine;

public class Rope : MonoBehaviour {
    internal Rigidbody rBody;
    // Use this for initialization
    void Start () {
        gameObject.AddComponent<Rigidbody>();
        rBody = gameObject.GetComponent<Rigidbody>();
        rBody.isKinematic = true;

        int count = transform.childCount;

        for (int i = 0; i < count; i++)
        {
            Transform trans = transform.GetChild(i);
            trans.gameObject.AddComponent<HingeJoint>();
            HingeJoint hJoint = trans.gameObject.GetComponent<HingeJoint>();


            // Child 0 hangs from the anchor, and each later child hangs from child i - 1. That
            // child was handled in an earlier pass, so the links run in hierarchy order.
            hJoint.connectedBody = i == 0 ? rBody : transform.GetChild(i - 1).GetComponent<Rigidbody>();
            hJoint.useSpring = true;
        }




    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
