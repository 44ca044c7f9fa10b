/*
 * Runs the arrow-shooting game's rounds and menus from one scene object. It reads each level's
 * settings from level components, fills the HUD and pause texts, and tracks the score, bulls-eyes,
 * arrows and misses for the round. At the end of a round it grades the result into up to three
 * stars, which it saves through PlayerPrefs. Start waits a tenth of a second, then
 * AssignValuesToLevelButtons walks four environments, sums the stars and unlocks buttons.
 * StartGamePlay, nextLevelLoad and RestartGame each set CurrentLevel and call LoadGameValues
 * before populateValues. CurrentLevel must therefore be set before ResetGamePlayVariables, Pause,
 * AddScore or GameOver run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// HitableObjects.CalculateScore feeds the per-round counters through AddScore, MissNotifier counts
/// misses, and GameOver reads all of them.
/// </summary>
public class GameManager : MonoBehaviour {

	//#########################################
	// Variables Required for Gameplay
	//######################################	
	[Header ("Game Play Variables")]
	public Text scoreNotifier;
	/// <summary>
	/// Shared by ArrowAddNotifier and MissNotifier, so whichever ran last decides its text.
	/// </summary>
	public Text AddOrMissText;
	public Text scoreText;
	public Text HighScoreText;
	public Text ArrowsCountText;
	public Text WindSpeedText;
	/// <summary>
	/// checkTargets shows it through its parent object the first time a bulls-eye or score target
	/// is met.
	/// </summary>
	public Text NotificationText;
	public Text DistanceText;
	/// <summary>
	/// populateValues fills it from this class's targetScore field, not from
	/// CurrentLevel.TargetScore.
	/// </summary>
	public Text targetScoreText;

	public Image windDirectionImage;
	/// <summary>
	/// Index 0 is used for negative wind and index 1 for zero or positive wind; see
	/// newRandomWindSpeed.
	/// </summary>
	public Sprite[] windDirectionSprites;
	
	public Text descriptionText;
	
	[HideInInspector]
	public int highScore;
	
	[HideInInspector]
	public int distance;
	[HideInInspector]
	public int targetScore;
	
	[HideInInspector]
	public int arrowsCount;
	
	[HideInInspector]
	public int score;
	
	[HideInInspector]
	public int dontMiss;
	[HideInInspector]
	public int BullsEye;
	
	[HideInInspector]
	public float windSpeed;
	[HideInInspector]
	public string helpDescription;
	/// <summary>
	/// MissNotifier raises it and ResetGamePlayVariables zeroes it. The no-miss star is earned
	/// while it stays at or below DontMissRequired.
	/// </summary>
	private int missedArrows;
	
	
	
	/// <summary>
	/// Nothing in this class assigns or reads it.
	/// </summary>
	public static int starscount2 ;
	///###################################

	[Header ("Levels Required Variables")]
	public Sprite[] LevelStartsSprites;
	
	/// <summary>
	/// One entry per environment, indexed 0 to 3 in step with LevelsParent.
	/// </summary>
	public Transform[] LevelsButtonsParent;
	public Transform[] ChallengeButtonsParent;
	
	/// <summary>
	/// StartGamePlay and nextLevelLoad find a level by its child name, so each name must be the
	/// level number as text.
	/// </summary>
	public Transform[] LevelsParent;
	/// <summary>
	/// Challenge levels are looked up by names from "101" upward, because
	/// AssignValuesToLevelButtons maps challenge button n to child 100 + n.
	/// </summary>
	public Transform[] ChallangeParent;
	
	/// <summary>
	/// Rebuilt on every AssignValuesToLevelButtons call; a slot is filled only when its level is
	/// unlocked, and other slots stay null.
	/// </summary>
	private Transform[] LevelButtons;
	private Transform[] ChallengeButtons;
	// second game level
	
	private Transform[] LevelButtons2;
	private Transform[] ChallengeButtons2;
	// thired game level
	
	private Transform[] LevelButtons3;
	private Transform[] ChallengeButtons3;
	// forth game level
	
	private Transform[] LevelButtons4;
	private Transform[] ChallengeButtons4;
	
	//for new mobile game
	public Transform LevelsButtonsParent2;	
	public Transform ChallengeButtonsParent2;
	
	public Transform LevelsParent2;
	public Transform ChallangeParent2;

	#region Methods

	/// <summary>
	/// Set when a level starts or advances; nearly every method below reads it.
	/// </summary>
	public level CurrentLevel;

	///###################################
	public GameObject[] GamePlayStartObjects;
	public GameObject[] MainMenuObjects;
	public CameraControll _CC;
	//###########################
	// Game Over Score Board
	//###########################
		[Header ("Game Over Items")]
	public Image starsImage;
	/// <summary>
	/// Indexed by the stars earned (0 to 3), so it needs four entries.
	/// </summary>
	public Sprite[] GameOverStarsSprites;
	public GameObject HighScoreImage;
	public Text ScoreAchievedText;
	public Text RequiredScoreText;
	public Text DontMissText;
	public Text BullsEyeText;
	/// <summary>
	/// Index 0 is the unearned mark and index 1 the earned one, for both the game-over rows and the
	/// pause rows.
	/// </summary>
	public Sprite[] targetStars;
	public GameObject GameOverScreen;
	/// <summary>
	/// Shown only after the score target is passed on a non-challenge level.
	/// </summary>
	public GameObject ContinueButton;
	public Text LevelStatusText;
	
	
	
	/// #######################
	/// // PauseMenu 
	/// //#########################
		[Header ("Pause Menu Items")]
	public Text pauseMenuScoreText;
	public Text pauseMenuTargetScoreText;
	public Text pauseMenuRequiredBullsEye;
	public Text pauseMenuMinMissedArrows;
	public Image pauseMenuTargetScoreStar;
	public Image pauseMenuMinArrowStar;
	public Image pauseMenuBullsEyeStar;

	public GameObject pauseMenu;
	
	[Header ("Other Required Components")]
	public SoundManager _SM;
	
	public Button[] level2Buttons;
	
	public Sprite[] targetSprites;
	public SpriteRenderer targetImage;
	
	/// <summary>
	/// Pause sets it. RestartGame and BackToMenu clear it at once, and resumeGame clears it a tenth
	/// of a second later.
	/// </summary>
	public bool isPaused;
	
	public Image[] newGameImages;
	public Sprite continueButtonSprite ;
	public PlayerBehavour _PB;
	
	/// <summary>
	/// These flags make checkTargets announce each target once per round; ResetGamePlayVariables
	/// clears the score and bulls-eye flags.
	/// </summary>
	private bool isSccoreTargetComplete = false;
	private bool isBulsEyeTargetComplete = false;
	private bool isMissedArrowsTargetComplete = false;
	
	/// <summary>
	/// Hides the first four terrains and then shows the chosen one, so only that terrain stays
	/// active. terrainIndex must be 0 to 3.
	/// </summary>
	void activateTerrain(int terrainIndex){
		for (int i = 0; i<4; i++) {
			terrains[i].SetActive(false);
		}
		terrains [terrainIndex].SetActive (true);
	}
	
	
	/// <summary>
	/// Adds a signed step to the scrollbar; Unity's Scrollbar keeps value within 0 to 1.
	/// </summary>
	public void scrollChallange(float valueDiff){
		challangeScroll.value += valueDiff;
	}
	public void scrollArcade(float valueDiff){
		arcadeScroll.value += valueDiff;
	}
	
	
	
	/// <summary>
	/// gameModeSelect sets it from a UI string. Only "GameMode1" to "GameMode4" pick an
	/// environment; any other value leaves CurrentLevel unchanged.
	/// </summary>
	string currentGameMode;
	string newGameMode;
	
	public void gameModeSelect(string modeName){
		currentGameMode = modeName;
	}
	string selectedEnvLevel;
	
	/// <summary>
	/// levelNumber is button text, and int.Parse throws on anything that is not an integer. Numbers
	/// below 100 are regular levels and 100 and above are challenge levels, each looked up by the
	/// same number as the child name. For example, "5" in GameMode2 loads child "5" of
	/// LevelsParent[1], and "103" loads child "103" of ChallangeParent[1].
	/// </summary>
	public void StartGamePlay(string levelNumber){
		_SM.OnClick();
		int selectedLevel = int.Parse(levelNumber);
		
		// Each mode branch repeats the same steps for environment index 0 to 3; only regular
		// levels reset the target sprite to targetSprites[1].
		if (currentGameMode == "GameMode1") {
			activateTerrain(0);
			if(selectedLevel < 100)
			{
				targetImage.sprite = targetSprites[1];
				CurrentLevel = LevelsParent [0].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
			else
			{
				CurrentLevel = ChallangeParent [0].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
		}
		if (currentGameMode == "GameMode2") {
			activateTerrain(1);
			if(selectedLevel < 100)
			{
				targetImage.sprite = targetSprites[1];
				CurrentLevel = LevelsParent [1].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
			else
			{
				CurrentLevel = ChallangeParent [1].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
		}
		if (currentGameMode == "GameMode3") {
			activateTerrain(2);
			if(selectedLevel < 100)
			{
				targetImage.sprite = targetSprites[1];
				CurrentLevel = LevelsParent [2].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
			else
			{
				CurrentLevel = ChallangeParent [2].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
		}
		if (currentGameMode == "GameMode4") {
			activateTerrain(3);
			if(selectedLevel < 100)
			{
				targetImage.sprite = targetSprites[1];
				CurrentLevel = LevelsParent [3].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
			else
			{
				CurrentLevel = ChallangeParent [3].FindChild (selectedLevel.ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues ();
			}
		}
		
		// populateValues and newRandomWindSpeed both read the level that was just loaded, so they
		// must run after LoadGameValues.
		populateValues();
		for (int i=0; i<GamePlayStartObjects.Length; i++)
			
		{
			GamePlayStartObjects [i].SetActive (true);
		}
		for (int i=0; i<MainMenuObjects.Length; i++)
			
		{
			MainMenuObjects [i].SetActive (false);
		}
		
		newRandomWindSpeed ();
	}
	/// <summary>
	/// Star total over the regular levels of every environment, plus the challenge levels that are
	/// unlocked. AssignValuesToLevelButtons recounts it from zero, and Update reads it every frame.
	/// </summary>
	int startsCount;
	
	/// <summary>
	/// Invoke calls the method by its name as a string, so renaming AssignValuesToLevelButtons
	/// would stop this call without a compile error.
	/// </summary>
	void Start () {
		Invoke ("AssignValuesToLevelButtons", 0.1f);
	}

	//find Levels and Challenge Button childcounts and save them to levelsButtons array
	//childs are named from 1 to LevelButtons length
	private void AssignValuesToLevelButtons()
	
	
	{
		// Reset first because restart, next level and return to menu all rerun this method;
		// without the reset the stars would be added again on each run.
		startsCount = 0;
		// Assumes each of LevelsButtonsParent, ChallengeButtonsParent, LevelsParent and
		// ChallangeParent has at least four entries.
		for (int envCounter = 0; envCounter<4; envCounter++) {
			
			switch(envCounter){
			// The arrays are reallocated to the current child counts on every call, so unlocks
			// from an earlier call do not carry over.
			case 0: LevelButtons = new Transform[LevelsButtonsParent [envCounter].childCount]; 
				ChallengeButtons = new Transform[ChallengeButtonsParent [envCounter].childCount]; break;
			case 1: LevelButtons2 = new Transform[LevelsButtonsParent [envCounter].childCount]; 
				ChallengeButtons2 = new Transform[ChallengeButtonsParent [envCounter].childCount]; break;
			case 2: LevelButtons3 = new Transform[LevelsButtonsParent [envCounter].childCount]; 
				ChallengeButtons3 = new Transform[ChallengeButtonsParent [envCounter].childCount]; break;
			case 3: LevelButtons4 = new Transform[LevelsButtonsParent [envCounter].childCount]; 
				ChallengeButtons4 = new Transform[ChallengeButtonsParent [envCounter].childCount]; break;
			}
			// Level "1" is read here; the loop starts at 1 and looks up child i + 1, from level "2".
			level _level1 = LevelsParent [envCounter].FindChild ("1").GetComponent<level> ();
			// LevelStars indexes LevelStartsSprites directly, so the sprite array needs one entry
			// for each possible star count, starting from zero.
			startsCount = startsCount + _level1.LevelStars;
			LevelsButtonsParent [envCounter].FindChild ("1").FindChild ("Stars").GetComponent<Image> ().sprite = LevelStartsSprites [_level1.LevelStars];
			// i is the array slot and i + 1 the level number, so slot 4 holds level "5".
			for (int i=1; i<LevelsButtonsParent[envCounter].childCount; i++) 
			{
				// retriving level status from PlayerPrefs
				
				level _level = LevelsParent [envCounter].FindChild ((i +1).ToString ()).GetComponent<level> ();
				
				startsCount = startsCount + _level.LevelStars;
				
				
				
				
				// lockStatus 1 unlocks the level; any other value leaves its button untouched by
				// this loop.
				if (_level.lockStatus == 1) {
					
					//############################################
					// Give Access To ChallengeLevel
					//#####################################
					
					if(i < 41 && i%2 == 0)
					{
						// Every second unlocked slot from 2 to 40 opens one challenge. Slot 2
						// (level "3") opens challenge button "1" and level "101"; slot 40 (level
						// "41") opens button "20" and level "120".
						int lev2Value = i / 2;
						int prefLev2Value = lev2Value + 100;
						// Always writes into ChallengeButtons, whatever envCounter is.
						level _level2 = ChallangeParent[envCounter].FindChild (prefLev2Value.ToString()).GetComponent<level>();
						// A challenge's stars are counted only when the regular level that opens
						// it is unlocked.
						startsCount = startsCount + _level2.LevelStars;
						// The button index is the challenge number, so the array needs a slot one
						// past the highest challenge number reached: 21 slots for challenge 20.
						ChallengeButtons[lev2Value] = ChallengeButtonsParent [envCounter].FindChild (lev2Value.ToString()) ; 
						ChallengeButtons [lev2Value].FindChild ("LockImage").gameObject.SetActive (false);
						ChallengeButtons [lev2Value].GetComponent<Button> ().interactable = true;
						
						ChallengeButtons [lev2Value].FindChild ("Text").gameObject.SetActive (true);
						ChallengeButtons [lev2Value].FindChild ("Text").GetComponent<Text> ().text = lev2Value.ToString (); 
						ChallengeButtons [lev2Value].FindChild ("Stars").GetComponent<Image> ().sprite = LevelStartsSprites [_level2.LevelStars];
					}
					
					//#####################################
					// Give Access To Level
					//##################################
					LevelButtons [i] = LevelsButtonsParent [envCounter].FindChild ((i +1).ToString ()) ; 
					// Unlocking hides the lock image, enables clicks, shows the level number and
					// sets the earned-stars sprite.
					LevelButtons [i].FindChild ("LockImage").gameObject.SetActive (false);
					LevelButtons [i].GetComponent<Button> ().interactable = true;
					
					LevelButtons [i].FindChild ("Text").gameObject.SetActive (true);
					LevelButtons [i].FindChild ("Text").GetComponent<Text> ().text = (i +1).ToString (); 
					
					LevelButtons [i].FindChild ("Stars").GetComponent<Image> ().sprite = LevelStartsSprites [_level.LevelStars];
				}
				
				
				
			}
			
		}
		// Only the counters are cleared here; the HUD texts are redrawn by populateValues when
		// play starts.
		BullsEye = 0;
		score = 0;
		
		
		// Thresholds on the overall total: more than 79 stars hides lock screen 0, more than 159
		// hides screen 1, and more than 239 hides screen 2. For example, 165 stars hides screens 0
		// and 1.
		if (startsCount > 79)
			lockScreensInEnvSelection[0].SetActive(false);
		if (startsCount > 159)
			lockScreensInEnvSelection[1].SetActive(false);
		if (startsCount > 239)
			lockScreensInEnvSelection[2].SetActive(false);
		starsCountText2.text = "   "+startsCount.ToString();
		starsCountText.text ="   "+  startsCount.ToString();
		
	}
	
	
	
	/// <summary>
	/// Needs at least three entries for the star thresholds in AssignValuesToLevelButtons.
	/// </summary>
	public GameObject[] lockScreensInEnvSelection;
	public GameObject[] lockScreensInChallengeEnvSelection;
	
	/// <summary>
	/// Needs at least four entries, because activateTerrain indexes 0 to 3.
	/// </summary>
	public GameObject[] terrains;
	public Text starsCountText;
	public Text starsCountText2;
	public Scrollbar challangeScroll;
	public Scrollbar arcadeScroll;
	
	#endregion
	

	
	//####################################
	// Method used after level complete
	//#######################################
	
	
	//resume on restart fail
	public void resumeGame()
	{
		// Uses the method name as a string, like Start does; isPaused stays true until the delay
		// has passed.
		Invoke("resumeInvoke",0.1f);
	}
	
	private void resumeInvoke()
	{
		
		isPaused = false;
	}
	// this method invokes when next button is clicked in the victory screen.

	public void nextLevelLoad()
	{

		// Refreshes the menu buttons and star marks, and clears the round counters, before the
		// next level is looked up.
		AssignValuesToLevelButtons ();
		resetStars ();
		ResetGamePlayVariables ();
		// Removes every object tagged "Arrow", but only one object tagged "TargetObject".
		GameObject [] destroyAllGameObj = GameObject.FindGameObjectsWithTag ("Arrow");
		
		foreach (GameObject item in destroyAllGameObj) 
		{
			
			Destroy(item);
		}
		
		Destroy (GameObject.FindWithTag ("TargetObject"));
		
		// The finished level's object name must be its number, or int.Parse throws. The next level
		// is that number plus one in the same parent: level "7" leads to "8", and challenge "105"
		// to "106".
		int presentLevelNumber = int.Parse(CurrentLevel.name);
		
		
		
		if (currentGameMode == "GameMode1") {
			// Unlike StartGamePlay, this sets the target sprite for challenge levels too.
			targetImage.sprite = targetSprites[1];
			if(presentLevelNumber < 100)
			{
				CurrentLevel = LevelsParent[0].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			else
			{
				CurrentLevel = ChallangeParent[0].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			
		}
		
		if (currentGameMode == "GameMode2") {
			targetImage.sprite = targetSprites[1];
			if(presentLevelNumber < 100)
			{
				CurrentLevel = LevelsParent[1].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			else
			{
				CurrentLevel = ChallangeParent[1].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			
		}
		if (currentGameMode == "GameMode3") {
			targetImage.sprite = targetSprites[1];
			if(presentLevelNumber < 100)
			{
				CurrentLevel = LevelsParent[2].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			else
			{
				CurrentLevel = ChallangeParent[2].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			
		}
		if (currentGameMode == "GameMode4") {
			targetImage.sprite = targetSprites[1];
			if(presentLevelNumber < 100)
			{
				CurrentLevel = LevelsParent[3].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			else
			{
				CurrentLevel = ChallangeParent[3].FindChild ((presentLevelNumber + 1).ToString()).GetComponent<level> ();
				CurrentLevel.LoadGameValues();
			}
			
		}
		
		
		
		
		populateValues();
		
		for (int j=0; j<GamePlayStartObjects.Length; j++)
			
		{
			
			
			GamePlayStartObjects [j].SetActive (true);
			
		}
		
		for (int k=0; k<MainMenuObjects.Length; k++)
			
		{
			MainMenuObjects [k].SetActive (false);
		}
		
		newRandomWindSpeed ();
		// Switches the pause menu object on, which StartGamePlay does not do.
		pauseMenu.SetActive (true);
		
	}
	
	
	
	//####################################
	// Restart Game Statr Method 
	//#######################################
	
	public void RestartGame()
	{
		// Hides the player object while the round is reset, then shows it again at the end and
		// calls DrawBow. The same CurrentLevel is reloaded rather than a new one looked up.
		_PB.gameObject.SetActive (false);
		_CC.resetPos ();
		resetStars ();
		AssignValuesToLevelButtons ();
		GameObject [] destroyAllGameObj = GameObject.FindGameObjectsWithTag ("Arrow");
		
		foreach (GameObject item in destroyAllGameObj) 
		{
			
			Destroy(item);
		}
		
		Destroy (GameObject.FindWithTag ("TargetObject"));
		
		
		
		// Runs before LoadGameValues, so arrowsCount is taken from CurrentLevel as it was before
		// the reload.
		ResetGamePlayVariables ();
		CurrentLevel.LoadGameValues();
		populateValues();
		
		for (int j=0; j<GamePlayStartObjects.Length; j++)
			
		{
			
	
			GamePlayStartObjects [j].SetActive (true);
			
		}
		
		for (int k=0; k<MainMenuObjects.Length; k++)
			
		{
			MainMenuObjects [k].SetActive (false);
		}
		
		GameOverScreen.SetActive (false);
		isPaused = false;
		_PB.gameObject.SetActive (true);
		_PB.DrawBow ();
		
	}
	
	//####################################
	// Back To Main Menu
	//#######################################
	
	
	public void BackToMenu()
	
	{
		
		// ResetGamePlayVariables reads CurrentLevel.NumberOfArrows, so this method needs a level
		// to have been loaded at some point.
		resetStars ();
		isPaused = false;
		GameObject [] destroyAllGameObj = GameObject.FindGameObjectsWithTag ("Arrow");
		
		ResetGamePlayVariables ();
		AssignValuesToLevelButtons ();
		foreach (GameObject item in destroyAllGameObj) 
		{
			
			Destroy(item);
		}
		
		Destroy (GameObject.FindWithTag ("TargetObject"));
		
		
		
		for (int j=0; j<GamePlayStartObjects.Length; j++)
			
		{
			
			
			GamePlayStartObjects [j].SetActive (false);
			
		}
		
		for (int k=0; k<MainMenuObjects.Length; k++)
			
		{
			MainMenuObjects [k].SetActive (true);
		}
	
		// Loads the scene at build index 0 after the menu objects have been switched back.
		SceneManager.LoadScene(0);
		
	}

	#region Reset Scripts

	/// <summary>
	/// Pause and GameOver only ever upgrade the row marks to earned. Without this reset, a mark
	/// from an earlier round would stay lit.
	/// </summary>
	private void resetStars()
	{
		
		// The first child of each text holds that row's star image.
		BullsEyeText.transform.GetChild(0).GetComponent<Image>().sprite = targetStars[0];
		RequiredScoreText.transform.GetChild(0).GetComponent<Image>().sprite = targetStars[0];
		DontMissText.transform.GetChild(0).GetComponent<Image>().sprite = targetStars[0];
		
		
		pauseMenuTargetScoreStar.sprite = targetStars[0];
		pauseMenuMinArrowStar.sprite = targetStars[0];
		pauseMenuBullsEyeStar.sprite = targetStars[0] ;
		
		starsImage.sprite = GameOverStarsSprites[0];
		
	}
	
	
	/// <summary>
	/// Zeroes the score, bulls-eyes and misses, refills the arrows from the current level, and
	/// redraws only the score text.
	/// </summary>
	public void ResetGamePlayVariables()
	
	{
		score = 0;
		scoreText.text = score.ToString();
		
		BullsEye = 0 ;
		arrowsCount = CurrentLevel.NumberOfArrows;
		missedArrows = 0;
		isSccoreTargetComplete = false;
		isBulsEyeTargetComplete = false;
	}
	#endregion
	
	//####################################
	// METHODS
	//######################################
	
	
	//called when tap on pause
	public void Pause()
	{
		
		// Fills the pause screen from the live counters and marks each row whose target is already
		// met.
		pauseMenuScoreText.text = score.ToString ();
		pauseMenuTargetScoreText.text = "Target Score       "+ CurrentLevel.TargetScore.ToString();
		pauseMenuRequiredBullsEye.text = "Bulls Eye Required "+CurrentLevel.BullsEyeRequired.ToString();
		pauseMenuMinMissedArrows.text = "Min Miseed Arrows  "+   CurrentLevel.DontMissRequired.ToString();
		
		// A target is met on equality: score 500 against TargetScore 500 earns the mark.
		if (CurrentLevel.TargetScore <= score) 
		{
			pauseMenuTargetScoreStar.sprite = targetStars[1];
		}
		// Misses at or below the allowance count as met: with DontMissRequired 2, one miss earns
		// the mark and three do not.
		if (CurrentLevel.DontMissRequired >= missedArrows) 
		{
			pauseMenuMinArrowStar.sprite = targetStars[1];
		}
		if (CurrentLevel.BullsEyeRequired <= BullsEye) 
		{
			pauseMenuBullsEyeStar.sprite = targetStars[1];
		}
		
		
		isPaused = true;
		
	}
	

	
	//called when player loads level for assigning values
	private void populateValues()
	
	{
		
		pauseMenuScoreText.text = score.ToString ();
		pauseMenuTargetScoreText.text = "Target Score       "+ CurrentLevel.TargetScore.ToString();
		pauseMenuRequiredBullsEye.text = "Bulls Eye Required "+CurrentLevel.BullsEyeRequired.ToString();
		pauseMenuMinMissedArrows.text = "Min Miseed Arrows  "+   CurrentLevel.DontMissRequired.ToString();
		
		
		// Distance and target score come from this class's own fields, not from CurrentLevel.
		scoreText.text = score.ToString();
		HighScoreText.text = highScore.ToString();
		ArrowsCountText.text = arrowsCount.ToString();
		DistanceText.text = distance.ToString();
		targetScoreText.text = targetScore.ToString();
		
		// An empty help description hides the description's parent panel.
		if (CurrentLevel.HelpDescription.Length	 > 0)
		{
			this.descriptionText.text = CurrentLevel.HelpDescription;
			this.descriptionText.transform.parent.gameObject.SetActive(true);
		}
		else
		{
			this.descriptionText.transform.parent.gameObject.SetActive(false);
		}
		
	}
	
	
	// method which updates the wind text with random value
	public void newRandomWindSpeed()
	
	{
		if (CurrentLevel.isWindActive) 
		{
			// The float form of Range can return either bound, so with a level windSpeed of 3 the
			// roll lies between -3 and 3, and a roll of exactly 0 gets the second sprite.
			windSpeed = UnityEngine.Random.Range (-CurrentLevel.windSpeed, CurrentLevel.windSpeed);
			// Shown with one decimal place, so -2.46 appears as "-2.5".
			WindSpeedText.text = windSpeed.ToString ("0.0");
			WindSpeedText.transform.GetComponent<Animator> ().enabled = true;
			if(windSpeed < 0)
				windDirectionImage.sprite = windDirectionSprites[0];
			else
				windDirectionImage.sprite = windDirectionSprites[1];
		}
		else 
		{
			// A level without wind has none, whatever the level before it rolled.
			windSpeed = 0;
			WindSpeedText.text = windSpeed.ToString ("0.0");
			WindSpeedText.transform.GetComponent<Animator> ().enabled = false;
		}
		
	}

	private void Update()
	{
		
		// Checked every frame. Between 80 and 128 stars, cloth values are written as 1, above 129
		// as 2; the "!=" checks stop it rewriting each frame.
		if(startsCount > 79 && startsCount < 129)
			
		{
		// GetInt returns 0 for a key that was never written, so the first frame above 79 stars
		// stores both keys.
		if (PlayerPrefs.GetInt ("arrowclothopen") !=1)
				
		{
			PlayerPrefs.SetInt ("bowclothopen", 1);
			PlayerPrefs.SetInt ("arrowclothopen", 1);
		}
		}
		else if (startsCount > 129 )
		
		{
			if (PlayerPrefs.GetInt ("arrowclothopen") !=2)
			
			{
				PlayerPrefs.SetInt ("bowclothopen", 2);
				PlayerPrefs.SetInt ("arrowclothopen", 2);
			}
		
		}
		
	}
	
	//manages score
	public void AddScore(int Addscore , bool isBullsEye)
	{

		// Arcade
		//################################################
		//code to manage score accoroding to your needs
		
		score+=Addscore;
		// scoreNotifier shows only the points from this hit, while scoreText shows the running
		// total.
		scoreText.text = score.ToString();
		scoreNotifier.text = Addscore.ToString();
		scoreNotifier.gameObject.SetActive(true);
		// Every third bulls-eye of the round (the 3rd, 6th, 9th and so on) adds one arrow, except
		// on challenge levels.
		if(isBullsEye)
		{
			BullsEye++;
			if(BullsEye % 3 == 0 && !CurrentLevel.isChallenge)
			{
				arrowsCount++;
				ArrowAddNotifier();
			}
		}
		
		// The arrow count is redrawn whether or not a bonus was given, and targets are then
		// checked against the updated totals.
		ArrowsCountText.text = arrowsCount.ToString();
		
		//code to display notification on target Achieved
		checkTargets();
	}
	
	/// <summary>
	/// Announces each target once per round. If one hit meets both targets, the score message
	/// replaces the bulls-eye message in the same text.
	/// </summary>
	private void checkTargets()
	
	{
		if (CurrentLevel.BullsEyeRequired <= BullsEye && !isBulsEyeTargetComplete) 
		{
			isBulsEyeTargetComplete = true;
			NotificationText.transform.parent.gameObject.SetActive (true);
			NotificationText.text = "Bulls Eye Required: "+CurrentLevel.BullsEyeRequired.ToString()+"      -Achieved";
			_SM.PlayAchievement ();
		}
		
		if (CurrentLevel.TargetScore <= score && !isSccoreTargetComplete) {
			isSccoreTargetComplete =true;
			NotificationText.transform.parent.gameObject.SetActive (true);
			NotificationText.text = "Target Score: "+CurrentLevel.TargetScore.ToString()+"      -Achieved";
			_SM.PlayAchievement ();
		
			
		}
	}
	
	
	
	
	//notifiers to notify player
	public void ArrowAddNotifier()
	
	{
		AddOrMissText.text = "+Arrow";
		AddOrMissText.gameObject.SetActive(true);
	}
	/// <summary>
	/// This is the only place misses are counted, so it must be called once for each missed arrow.
	/// </summary>
	public void MissNotifier()
	
	{
		AddOrMissText.text = "Missed!";
		AddOrMissText.gameObject.SetActive (true);
		missedArrows++;
	}
	
	
	
	//serve when gameOver caled after arrows count 0 and target not acheived
	public void GameOver()
	
	{
		// Grades the round with one star each for reaching the target score, reaching the
		// bulls-eye count and staying within the allowed misses.
		print("Called game over");
		GameOverScreen.SetActive(true);
		ScoreAchievedText.text = score.ToString();
		BullsEyeText.text = "Bulls Eye Required "+CurrentLevel.BullsEyeRequired.ToString();
		RequiredScoreText.text = "Target Score       "+ CurrentLevel.TargetScore.ToString();
		DontMissText.text = "Min Miseed Arrows  "+   CurrentLevel.DontMissRequired.ToString();
		// Only a strictly higher score counts: matching the best neither shows the badge nor
		// saves. The key is GameMode, then "Level", then the level name.
		if (CurrentLevel.HighScore < score) {
			HighScoreImage.SetActive(true);
			PlayerPrefs.SetInt(CurrentLevel.GameMode + "Level" + CurrentLevel.name, score);
			CurrentLevel.HighScore = score;
		}
		int finalStarsCount = 0;
		
		if (CurrentLevel.TargetScore <= score ) {
			
			RequiredScoreText.transform.GetChild (0).GetComponent<Image> ().sprite = targetStars[1];
			
			
			_SM.PlayLevelSuccessed();
			
			if(!CurrentLevel.isChallenge)
				ContinueButton.SetActive(true);
			LevelStatusText.color = new Color(1, 240f/255f, 92f/255f);
			LevelStatusText.text = "Congratulations!";
			// Passing the score target unlocks the next-numbered level by writing its LockStatus
			// key as 1. Passing level 5 writes the key for level 6, and challenge 105 writes the
			// key for 106.
			PlayerPrefs.SetInt (CurrentLevel.GameMode +"Level"+((int.Parse(CurrentLevel.gameObject.name) + 1).ToString()) + "LockStatus" , 1);
			PlayerPrefs.Save();
			finalStarsCount++;
		}
		else
		{
			
			
			
			LevelStatusText.color = new Color(158f/255f, 20f/255f, 20f/255f);
			LevelStatusText.text = "Try Again!";
			_SM.PlayLevelFailed();
		}
		
		
		if (CurrentLevel.BullsEyeRequired <= BullsEye) 
		{
			BullsEyeText.transform.GetChild(0).GetComponent<Image>().sprite = targetStars[1];
			
			finalStarsCount++;
			
			
		}
		if (CurrentLevel.DontMissRequired >= missedArrows) 
		{
			
			
			DontMissText.transform.GetChild (0).GetComponent<Image> ().sprite = targetStars[1];
			
			
			finalStarsCount++;
		}
		
		
		
		// Saved stars only go up: one or two stars are written only when the stored count is
		// lower, three are always written, and zero writes nothing. For example, a stored 2
		// followed by an earned 1 keeps 2.
		switch(finalStarsCount){
		case 0: starsImage.sprite = GameOverStarsSprites [0]; break;
		case 1: starsImage.sprite = GameOverStarsSprites [1];
			if (PlayerPrefs.GetInt(CurrentLevel.GameMode + "Level" +   CurrentLevel.name + "Stars") < 1)
				PlayerPrefs.SetInt(CurrentLevel.GameMode + "Level" +   CurrentLevel.name + "Stars", 1); break;
		case 2: starsImage.sprite = GameOverStarsSprites [2];
			if (PlayerPrefs.GetInt(CurrentLevel.GameMode + "Level" +   CurrentLevel.name + "Stars") < 2)
				PlayerPrefs.SetInt(CurrentLevel.GameMode + "Level" +   CurrentLevel.name + "Stars", 2); break;
		case 3: starsImage.sprite = GameOverStarsSprites [3];
			PlayerPrefs.SetInt(CurrentLevel.GameMode + "Level" +   CurrentLevel.name + "Stars", 3); break;
		}
	}
}
