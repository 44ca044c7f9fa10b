/*
 * Tweens the camera to an arrow's position, then attaches the player to it and turns the view with
 * single-finger drags, clamped to fixed pitch and yaw ranges, until resetPos restores the pose
 * recorded in Start. Drags only apply while zoomed and not paused, and a zoom request made while
 * already zoomed is ignored.
 */
using UnityEngine;

public class CameraControll : MonoBehaviour {

	public Transform player;
	public GameObject targetPoint;

	public float XSensitivity = 2f;
	public float YSensitivity = 2f;

	public bool isZoomView;

	public GameManager _GM;

	public shakeRotation _sr;

	private Quaternion tempRotation = Quaternion.identity;

	private Vector3 initialPosition;
	private Quaternion initialRotation;
	private float initialX;
	private float initialY;
	void Start(){

		tempRotation = transform.localRotation;
		initialRotation = transform.rotation;
		initialPosition = transform.position;

	}

	void Update(){

		if (isZoomView && !_GM.isPaused) {

			lookRotation ();
		}

	}


	public void zoomToArrow(Transform arrowTransform){
	
		if (!isZoomView) {
			// When the one-second move ends, iTween calls onCompleteZoom on this object by name.
			iTween.MoveTo (gameObject, iTween.Hash ("position", arrowTransform.position,  "time", 1f, "orienttopath", true, "oncomplete", "onCompleteZoom"));
		}
	}

	public void onCompleteZoom(){

		_sr.doShakeRotation ();
		player.parent = gameObject.transform;
		isZoomView = true;
		targetPoint.SetActive (true);
	}


	public void lookRotation(){
		if(Input.touchCount > 0){
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				
				float yRot = Input.GetTouch (0).deltaPosition.x * XSensitivity;
				float xRot = Input.GetTouch(0).deltaPosition.y * YSensitivity;
				
				// Rotation builds up in tempRotation, clamped at each step, so a drag back from a
				// limit turns the view at once.
				tempRotation = ClampRotationAround (tempRotation * Quaternion.Euler (-xRot, yRot, 0f),-30f,20f,-30f,30f);
				transform.localRotation = tempRotation;
			}
		}
	}


	/// <summary>
	/// Dividing by w leaves x and y as the tangents of the half-angles about each axis; these are
	/// turned into degrees, clamped and turned back, and z is dropped to remove roll. Example: a
	/// 40° pitch gives x = tan 20° and angleX = 40, which is clamped to 20, so x becomes tan 10°.
	/// </summary>
	Quaternion ClampRotationAround(Quaternion q, float MinimumX,float MaximumX,float MinimumY,float MaximumY) {
		q.x /= q.w;
		q.y /= q.w;
		q.z /= q.w;
		q.w = 1.0f;
		
		float angleX = 2.0f * Mathf.Rad2Deg * Mathf.Atan (q.x);
		float angleY = 2.0f * Mathf.Rad2Deg * Mathf.Atan (q.y);
		
		angleX = Mathf.Clamp (angleX, MinimumX, MaximumX);
		angleY = Mathf.Clamp (angleY, MinimumY, MaximumY);
		
		q.x = Mathf.Tan (0.5f * Mathf.Deg2Rad * angleX);
		q.y = Mathf.Tan (0.5f * Mathf.Deg2Rad * angleY);
		q.z = 0.0f;
		
		return q;
		
		
	}

	public void resetPos(){

		_sr.stopShakeRotation ();
		isZoomView = false;
		transform.rotation = initialRotation;
		// Resyncs the accumulated drag rotation to the restored pose, so the next drag does not
		// jump back to the old view.
		tempRotation = transform.localRotation;
		player.transform.parent = null;
		player.transform.rotation = Quaternion.Euler (0, 270, 0);
		player.transform.position = new Vector3 (90f, 3.89f, 65f);

		gameObject.transform.position = initialPosition;
		targetPoint.gameObject.SetActive (false);

	}

}
