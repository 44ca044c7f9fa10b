using UnityEngine;

public class autoDisable : MonoBehaviour {
	
	public float disableTime = 2f;
	// Use this for initialization
	void OnEnable () {
		// Each enable schedules a hide after disableTime seconds of scaled time, so a frozen time
		// scale delays it.
		Invoke("InActive",disableTime);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void active(){
		gameObject.SetActive(true);
	}
	
	void InActive(){
		gameObject.SetActive(false);
	}

}
