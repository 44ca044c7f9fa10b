/*
 * Runs one shot of the archer. While the camera is zoomed and the game is not paused, Update aims
 * a ray from the held arrow, and a mouse release hands its hit to Recoil. Recoil spends an arrow,
 * spawns a copy, flies it to the hit point over three real seconds with time nearly frozen, and
 * switches to the follow camera. resetTimeScale then scores or reports a miss by the hit's tag and
 * eases time back. ResetView restores the cameras and draws the next arrow or ends the game.
 */
using UnityEngine;

public class PlayerBehavour : MonoBehaviour {
	
	public Transform ArrowInHand;
	public Transform leftHandArrow;
	public Transform[] BowInHand;
	public Transform BowOnBack;
	public CameraControll _CC;
	public Transform zoomCamPosition;
	public FollowCamera FollowCam;
	public GameManager _GM;
	public SoundManager _SM;
	public GameObject pauseButton;

	public float forceMultiplayer=50f;
	
	private Animator thisAnimator;
	private GameObject throwArrow;
	private bool haveArrow=false;
	private Transform hitObject;
	/// <summary>
	/// Shared aim result: the raycast writes it on each zoomed frame and resetTimeScale reads it
	/// again after the flight. Recoil turns zoom off, which stops Update from overwriting it
	/// mid-flight.
	/// </summary>
	private RaycastHit hit;
	private int multiplier;

	
	private Rect _rect = new Rect(Screen.width * 0.2f, 0f, Screen.width * 0.6f, Screen.height);

	
	// Use this for initialization
	void Start () {
		thisAnimator=gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		if(_CC.isZoomView && _GM.isPaused == false){
			
			// Aim ray is re-cast every frame while zoomed. Wind bends it along z by windSpeed/45,
			// so windSpeed 4.5 adds 0.1. Only a ray that meets a collider within 100 units fills the
			// hit that Recoil receives; a release while it meets nothing shoots no arrow.
			if (Physics.Raycast(leftHandArrow.position, leftHandArrow.forward +new Vector3(0,0,_GM.windSpeed/45f), out hit, 100)){
			}
			
			if(Input.GetKeyUp(KeyCode.Mouse0) && hit.transform != null){
				Recoil(hit);
			}
			
		}
	}

	
	public void DrawBow(){
		thisAnimator.Play("DrawBow");
	}
	
	public void Recoil(RaycastHit hit){
		pauseButton.SetActive(false);
		// The count drops before the label is updated, so the label shows the arrows left after
		// this shot.
		_GM.arrowsCount--;
		_GM.ArrowsCountText.text = _GM.arrowsCount.ToString();
		_CC.isZoomView=false;
		thisAnimator.Play("Recoil");
		throwArrow = (GameObject)Instantiate(leftHandArrow.gameObject, leftHandArrow.position, leftHandArrow.rotation);
		throwArrow.transform.localScale = new Vector3(0.4f,0.4f,0.4f);
		transform.parent = null;
		_SM.PlayArrowRelease();
		_SM.PlaySlowMotionEffect();
		// ignoretimescale lets the 3 s move and its oncomplete callback run in real time, although
		// the time scale is set to 0.001 below.
		iTween.MoveTo(throwArrow,iTween.Hash("position",new Vector3(hit.point.x,hit.point.y,hit.point.z),"time",3f,
            		    "easetype", iTween.EaseType.easeInQuint, "oncomplete", "resetTimeScale", "oncompletetarget", gameObject,"ignoretimescale",true));
		// iTween RotateBy counts whole turns, so a z of 0.5 to 2.5 spins the child 180 to 900
		// degrees; 2.95 s ends just before the 3 s move does.
		iTween.RotateBy(throwArrow.transform.GetChild(0).gameObject,iTween.Hash("z",Random.Range(0.5f,2.5f),"time",2.95f,
						"easetype",iTween.EaseType.easeInQuint,"ignoretimescale",true));
		
		Time.timeScale = 0.001f;
		leftHandArrow.gameObject.SetActive(false);
		_CC.gameObject.SetActive(false);
		FollowCam.gameObject.SetActive(true);
		FollowCam.followObject = throwArrow.transform;
		FollowCam.Follow();
		FollowCam.isCamActive = true;
		
	}
	
	private void resetTimeScale(){
		if(hit.transform.tag == "Hitable"){
			
			_SM.PlayArrowHitSandBag();
			throwArrow.transform.parent=hit.transform;
			hit.transform.GetComponent<HitableObjects>().CalculateScore(hit);
			// Eases the time scale linearly from 0.001 to 1 over one real second through
			// timeScaleCallBacl, for example about 0.5 at half a second, then calls ResetView.
			iTween.ValueTo(gameObject,iTween.Hash("from",0.001,
	               		 "to",1f,
						"time",1f,
						"easetype",iTween.EaseType.linear,
						"onupdate","timeScaleCallBacl",
						"oncomplete","ResetView",
						"oncompletetarget",gameObject,"ignoretimescale",true));
		}else if(hit.transform.tag == "Wood" || hit.transform.tag == "Terrain"){
			iTween.ValueTo(gameObject,iTween.Hash("from",0.001,
	               		 "to",1f,
						"time",1f,
						"easetype",iTween.EaseType.linear,
						"onupdate","timeScaleCallBacl",
						"oncomplete","ResetView",
						"oncompletetarget",gameObject,"ignoretimescale",true));
			_SM.PlayArrowHitWood();
			_GM.MissNotifier();

		
		}else if(hit.transform.tag == "MissTrigger"){
			// A MissTrigger hit skips the ramp, and ResetView sets the time scale straight back to
			// 1.
			_GM.MissNotifier();
			ResetView();
		}
	}
	
	public void timeScaleCallBacl(float time){
		Time.timeScale = time;
	}
	
	public void ResetView () {
		pauseButton.SetActive(true);
		_GM.newRandomWindSpeed();
		Time.timeScale = 1;
		_CC.resetPos();
		FollowCam.isCamActive=false;
		FollowCam.gameObject.SetActive(false);
		_CC.gameObject.SetActive(true);
		// The time scale is already 1 here, so Invoke's 0.8 s delay runs at normal speed.
		if(_GM.arrowsCount > 0){
			DrawArrow();
		}else{

			Invoke("gameOver",0.8f);

		}
	}
	
	void gameOver(){
		_GM.GameOver();

	}
	
	public void DrawArrow(){
		thisAnimator.Play("DrawArrow");
	}

	public void disableBackBow(){
		// Reads the saved bow choice (0 when the key is unset) to show the matching in-hand bow,
		// then hides the back bow.
		if(PlayerPrefs.GetInt("bowcloth") == 0){
			BowInHand[0].gameObject.SetActive(true);
		}else if(PlayerPrefs.GetInt("bowcloth") == 1){
			BowInHand[1].gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("bowcloth")==2){
			BowInHand[2].gameObject.SetActive(true);

		}

		BowOnBack.gameObject.SetActive(false);
	}
	
	public void showArrowInHand(){
		ArrowInHand.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Swaps the hand arrow for leftHandArrow, the one Update aims from, and zooms the camera to
	/// zoomCamPosition.
	/// </summary>
	public void changeArrowParent(){
		_CC.gameObject.SetActive(true);
		_CC.zoomToArrow (zoomCamPosition);
		leftHandArrow.gameObject.SetActive(true);
		ArrowInHand.gameObject.SetActive(false);

	}
}
