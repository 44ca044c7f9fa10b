using UnityEngine;

public class shakeRotation : MonoBehaviour {

	EZCameraShake.CameraShakeInstance shake;
	public float maxShakeRotation = 1;
	// Use this for initialization
	void Start () {
	}
	
	public void doShakeRotation(){
		// LateUpdate overrides these start values every frame.
		shake = EZCameraShake.CameraShaker.Instance.StartShake(1f,0f,0f);
	}
	
	public void stopShakeRotation(){
		// shake is null until the first doShakeRotation, as after a restart during the first zoom.
		if(shake!=null)
			shake.StartFadeOut(1f);
	}
	
	void LateUpdate () {
		if(shake!=null){
			// Rotation only: position influence is zeroed every frame.
			shake.RotationInfluence = new Vector3(1.5f,1.5f,0f);
			shake.Magnitude = 1f;
			shake.Roughness = 0.2f;
			shake.PositionInfluence =new Vector3(0f,0f,0f);
		}
	}
}
