/*
 * Holds one level's settings and its saved progress, keyed in PlayerPrefs by game mode plus the
 * object's name. LoadGameValues copies the settings into the GameManager and spawns the target.
 */
using UnityEngine;

public class level : MonoBehaviour {
    public string GameMode = "GameMode1";
	public int levelNumber;
	public int distance;
	public int TargetScore;
	public int NumberOfArrows;
	public int HighScore;
	public int LevelStars;
	public bool isWindActive;
	public string HelpDescription;
	public GameObject TargetObjects;
	[Range(0f,5f)]
	public float windSpeed;
	public int DontMissRequired;
	public int BullsEyeRequired;
		public int lockStatus;
	public bool isChallenge=false;
	
	private GameManager _GM;
	
	// Use this for initialization
	void Start () {
	
	// A first run creates the lock status, high score and star keys at 0; later runs read them
	// back. For example, mode "GameMode1" and object "3" give "GameMode1Level3LockStatus", with
	// the high score under "GameMode1Level3".
	if(!PlayerPrefs.HasKey(GameMode+"Level" + gameObject.name + "LockStatus")){
			print ("not has key");
			PlayerPrefs.SetInt(GameMode+"Level" + gameObject.name + "LockStatus",0);
			PlayerPrefs.SetInt(GameMode+"Level" + gameObject.name,0);//Highscore
			PlayerPrefs.SetInt(GameMode+"Level" + gameObject.name + "Stars",0);
		}else{
			lockStatus = PlayerPrefs.GetInt(GameMode+"Level" + gameObject.name + "LockStatus",0);
			HighScore = PlayerPrefs.GetInt(GameMode+"Level" + gameObject.name,0);
			LevelStars = PlayerPrefs.GetInt(GameMode+"Level" + gameObject.name + "Stars",0);
			
		}
		
		
	}
	
	public void LoadGameValues(){
		// Looks up the object named GameManager on each call, so it must exist in the scene.
		_GM = GameObject.Find("GameManager").GetComponent<GameManager>();

		_GM.highScore = HighScore;
		_GM.distance = distance;
		_GM.targetScore = TargetScore;
		_GM.arrowsCount = NumberOfArrows;
		_GM.helpDescription = HelpDescription;
		
		if(isWindActive){
		}
		
		// The target's x is 90 minus distance, so a distance of 30 places it at x 60; y and z are
		// fixed.
		Instantiate(TargetObjects, new Vector3(90-distance, 3.5f, 65), 
		            TargetObjects.transform.rotation);
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Init(){}
}
