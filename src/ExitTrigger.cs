using UnityEngine;

public class ExitTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		// Only objects tagged Arrow start a reset. This needs an active object tagged
		// FollowCamera.
		if (other.tag == "Arrow") {

			GameObject.FindWithTag ("FollowCamera").GetComponent<FollowCamera> ().Reset ();
			// The collider is removed at once so the arrow cannot trigger again during its
			// one-second delay.
			Destroy (other.GetComponent<Collider>());
			Destroy (other.gameObject,1);
		}

	}

}
