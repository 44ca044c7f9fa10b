using UnityEngine;
using UnityEngine.UI;

public class FollowCamera : MonoBehaviour {

	public bool isFollowCam;
	public bool isCamActive;

	public float[] campositionvalues;
	

	public Transform followObject;

	public CameraControll _CC;

	public Text arrowcount;


	int offsetIndex;
	 bool canFollowAhead=true;
	// Use this for initialization
	void Start () {

		// offsetIndex picks one of eight offsets, so campositionvalues must hold at least eight
		// entries.
		offsetIndex = Random.Range (0, 8);
		print (offsetIndex);
	}

	void OnEnable(){

	
		// Each time the camera is enabled it moves 5 units up, which keeps y above the follow
		// threshold of 4.
		transform.position = new Vector3(91.3f,transform.position.y+5f,transform.position.z);
		Debug.Log ("chaging position");
		offsetIndex = Random.Range (0, 8);

	}

	void LateUpdate () {
		if (isCamActive) {
			Follow ();
		}
	
	}


	public void Follow(){

		if (transform.position.y > 4f) {

			// When the arrow count reads "0", the camera uses a tighter path. Once x goes below
			// 84, canFollowAhead stays false and the first path is never used again.
			if(arrowcount.text!="0")
				transform.position = new Vector3 (followObject.position.x+1f, followObject.position.y, followObject.position.z+campositionvalues[offsetIndex]);
			else
			{
				if(transform.position.x>84f)
				{
					if(canFollowAhead)
					{
				
						transform.position = new Vector3 (followObject.position.x+-0.3f, followObject.position.y, followObject.position.z+0.5f);

					}
					Debug.Log("here");
				}
				else if(transform.position.x<84f){

					canFollowAhead=false;
					transform.position = new Vector3 (followObject.position.x, followObject.position.y, followObject.position.z+0.5f);
				
				Debug.Log("here2");
				}
			
			}
		
		}
		transform.LookAt (followObject);
	}

	public void InvokeReset(){
		// The one-second delay leaves the stuck arrow in view before the view resets.
		Invoke ("Reset",1f);
	}

	public void Reset(){
		isCamActive = false;
		gameObject.SetActive (false);
		_CC.gameObject.SetActive (true);
		_CC.resetPos ();

	}



}
