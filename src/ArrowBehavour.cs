using UnityEngine;

public class ArrowBehavour : MonoBehaviour {

	public FollowCamera _followCam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision collision){



		// The Rigidbody is removed first so physics stops moving the arrow before it is placed at
		// the hit point.
		Destroy (gameObject.GetComponent<Rigidbody> ());

		transform.position = collision.contacts [0].point;

		Destroy (gameObject.GetComponent<Collider> ());

		// Parenting to the hit object makes the arrow move with it.
		transform.parent = collision.transform;

		_followCam.InvokeReset ();

		// The stuck arrow is cleaned up five seconds later.
		Destroy (gameObject,5f);

	}
}
