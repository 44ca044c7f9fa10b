/*
 * Plays the game's sound effects and runs the cosmetics shop. Start reads the saved sound setting
 * (on by default), sets the toggle icon and the ambience mute, and caches this object's
 * AudioSource, so it must run before any Play method. Each Play method checks soundStatus and
 * plays a one-shot clip, picking at random from its array where there is one. The shop pages
 * through three bow and three arrow previews and enables the select button only for unlocked
 * items. It labels the saved choice and saves a selection to the PlayerPrefs keys that
 * PlayerBehavour and arrowcontroller read.
 */
using UnityEngine;
using UnityEngine.UI;
public class SoundManager : MonoBehaviour {

	public GameObject shop;
	/// <summary>
	/// Four menu buttons that stay locked while the shop is open; shopopen and shopclose index
	/// exactly 0 to 3.
	/// </summary>
	public GameObject[] buttons;
	public AudioClip[] arrowRelease;
	public AudioClip[] arrowHitSandBag;
	public AudioClip[] arrowHitWood;
	public AudioClip[] slowMotionSoundEffect;
	public AudioSource[] ambience;
	public AudioClip LevelSuccessedSound;
	public AudioClip LevelFailedSound;
	public AudioClip achievementSound;
	public AudioClip clickSound;
	public GameObject[] bows;
	public GameObject[] arrows;
	public Text buttontext1;
	public Text buttontext;
	public GameObject[] shopitems;
	/// <summary>
	/// Index 0 is the sound-off icon and index 1 the sound-on icon.
	/// </summary>
	public Sprite[] soundOnOffSprites;
	public Image soundOnOffImage;
	
	private AudioSource mainAudioSource;
	private float timeTrack;
	/// <summary>
	/// Cached copy of the SoundStatus pref; the toggle and every Play method read this instead of
	/// PlayerPrefs.
	/// </summary>
	bool soundStatus;
	
	// Use this for initialization
	void Start () {
		// Both labels are set for item 0 of each list: "Selected" only when that item is the saved
		// choice, and an unset key reads as 0.
		if(PlayerPrefs.GetInt("bowcloth") == 0){
			buttontext.text="Selected";
		}else{
			buttontext.text="Select";
		}

		if(PlayerPrefs.GetInt("arrowcloth") == 0){
			buttontext1.text="Selected";
		}else{
			buttontext1.text="Select";
		}


		// A default of 1 means a first launch, with no key saved, starts with sound on.
		if(PlayerPrefs.GetInt("SoundStatus",1) == 1){
			
			soundOnOffImage.sprite = soundOnOffSprites[1];
			soundStatus=true;
			for(int i =0; i < ambience.Length ; i++){
				ambience[i].mute = false;
			}
		}else{
			soundOnOffImage.sprite = soundOnOffSprites[0];
			soundStatus=false;
			for(int i =0; i < ambience.Length ; i++){
				ambience[i].mute=true;
			}
		}
		mainAudioSource = GetComponent<AudioSource>();
		timeTrack = Time.time + 5;
	}

	/// <summary>
	/// Flips soundStatus, saves it and mutes or unmutes the looping ambience; one-shot effects need
	/// no muting because each Play method checks soundStatus.
	/// </summary>
	public void soundOnOff(){
		if(soundStatus){
			soundStatus=false;
			PlayerPrefs.SetInt("SoundStatus",0); // 0 -off 1-on
			soundOnOffImage.sprite = soundOnOffSprites[0];
			for(int i =0; i < ambience.Length ; i++){
				ambience[i].mute = true;
			}

		}else{
			PlayerPrefs.SetInt("SoundStatus",1); // 0 -off 1-on
			soundStatus=true;
			for(int i =0; i < ambience.Length ; i++){
				ambience[i].mute=false;
			}
			soundOnOffImage.sprite = soundOnOffSprites[1];
		}
	}

	
	void LateUpdate () {
	}
	
	public void OnClick(){
		if(soundStatus){
			
			mainAudioSource.PlayOneShot(clickSound);
		}
	}

	public void PlayLevelSuccessed(){
		if(soundStatus){
			
			mainAudioSource.PlayOneShot(LevelSuccessedSound);
		}
	}

	public void PlayLevelFailed(){
		if(soundStatus){
			
			mainAudioSource.PlayOneShot(LevelFailedSound);
		}
	}

	public void PlayAchievement(){
		if(soundStatus){
			
			mainAudioSource.PlayOneShot(achievementSound);
		}
	}




	public void PlayArrowRelease(){
		if(soundStatus){
			// Random.Range with ints excludes its upper bound, so three clips give indices 0 to 2;
			// each clip array must hold at least one clip, since an empty one is indexed out of
			// range.
			mainAudioSource.PlayOneShot(arrowRelease[Random.Range(0,arrowRelease.Length)]);
		}
	}

	public void PlayArrowHitSandBag(){
		if(soundStatus){
			mainAudioSource.PlayOneShot(arrowHitSandBag[Random.Range(0,arrowHitSandBag.Length)]);
		}
	}
	public void PlayArrowHitWood(){
		if(soundStatus){
			mainAudioSource.PlayOneShot(arrowHitWood[Random.Range(0,arrowHitWood.Length)]);
		}
	}

	public void PlaySlowMotionEffect(){
		if(soundStatus){
			mainAudioSource.PlayOneShot(slowMotionSoundEffect[Random.Range(0,slowMotionSoundEffect.Length)]);
			// The pitch ramp runs only while sound is on; with sound off the ambience pitch is
			// left as it is.
			slowMotionAmbienceEffect();
		}

	}
	void slowMotionAmbienceEffect(){
		// Raises the ambience pitch from 0.3 to 1 over 4 real seconds; ignoretimescale keeps it
		// running while PlayerBehavour holds the time scale at 0.001. With easeInQuint the pitch
		// stays low most of the way: at 2 s it is about 0.3 + 0.7 x 0.5^5, roughly 0.32.
		iTween.ValueTo(gameObject,iTween.Hash("from",0.3,
               		 "to",1f,
					"time",4f,
					"easetype",iTween.EaseType.easeInQuint,
					"onupdate","ambiencePitchCallBack",
					"ignoretimescale",true));
	}
	/// <summary>
	/// Reached by name through iTween's "onupdate" string above, so the two names must match.
	/// </summary>
	void ambiencePitchCallBack(float value){
		for(int i =0; i <ambience.Length ; i++){
			ambience[i].pitch = value;
		}
	}
	public void shopopen(){
		shop.SetActive(true);
		// The four menu buttons stay non-interactive until shopclose enables them again.
		buttons[0].GetComponent<Button>().interactable =false;
		buttons[1].GetComponent<Button> ().interactable =false;
		buttons[2].GetComponent<Button> ().interactable =false;
		buttons[3].GetComponent<Button> ().interactable =false;

	}
	public void shopclose(){
		shop.SetActive (false);
		buttons [0].GetComponent<Button> ().interactable = true;
		buttons [1].GetComponent<Button> ().interactable = true;
		buttons [2].GetComponent<Button> ().interactable = true;
		buttons [3].GetComponent<Button> ().interactable = true;
	}

	/// <summary>
	/// Pages forward 0 -&gt; 1 -&gt; 2 -&gt; 0 through the bow previews, using whichever one is
	/// active to choose the step; if none is active, nothing changes. The label's parent carries
	/// the Button, which is enabled only for unlocked bows.
	/// </summary>
	public void nextbutton(){
		if (bows[0].activeSelf) {
						bows[1].SetActive(true);
						bows[0].SetActive(false);
			// bowclothopen gates the extra bows: above 0 unlocks bow 1 and above 1 unlocks bow 2,
			// so a value of 1 leaves bow 2 locked.
			if(PlayerPrefs.GetInt("bowclothopen") > 0){
								buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
								if(PlayerPrefs.GetInt("bowcloth") == 1){
										buttontext.text="Selected";
								}else{
										buttontext.text = "Select";
								}
						}else{
								buttontext.text="Unlock at 80 Stars";
								buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = false;
						}

				}else if(bows[1].activeSelf){
						bows[0].SetActive(false);
						bows[1].SetActive(false);
						bows[2].SetActive(true);
			if(PlayerPrefs.GetInt("bowclothopen") > 1){
								buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
								if(PlayerPrefs.GetInt("bowcloth") == 2){
										buttontext.text="Selected";
								}else{
										buttontext.text = "Select";
								}
						}else{
								buttontext.text="Unlock at 130 Stars";
								buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = false;
						}

				}else if(bows[2].activeSelf){
						// Bow 0 has no unlock check, so its button is always enabled.
						buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
						if(PlayerPrefs.GetInt("bowcloth") == 0){
								buttontext.text="Selected";
						}else{
								buttontext.text = "Select";
						}
						bows[0].SetActive(true);
						bows[2].SetActive(false);
				}
		
}
	/// <summary>
	/// Pages backward 0 -&gt; 2 -&gt; 1 -&gt; 0 with the same unlock and label rules as nextbutton.
	/// </summary>
	public void previousbutton(){

		if (bows[0].activeSelf) {
			bows[2].SetActive(true);
			bows[0].SetActive(false);
			if(PlayerPrefs.GetInt("bowclothopen") > 1){
				buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("bowcloth") == 2){
					buttontext.text="Selected";
				}else{
					buttontext.text = "Select";
				}
			}else{
				buttontext.text="Unlock at 130 Stars";
				buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(bows[2].activeSelf){
			bows[2].SetActive(false);
			bows[1].SetActive(true);
			if(PlayerPrefs.GetInt("bowclothopen") > 0){
				buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("bowcloth") == 1){
					buttontext.text="Selected";
				}else{
					buttontext.text = "Select";
				}
			}else{
				buttontext.text="Unlock at 80 Stars";
				buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(bows[1].activeSelf){
			buttontext.transform.parent.gameObject.GetComponent<Button>().interactable = true;
			bows[0].SetActive(true);
			bows[1].SetActive(false);
			if(PlayerPrefs.GetInt("bowcloth") == 0){
				buttontext.text="Selected";
			}else{
				buttontext.text = "Select";
			}
		}
		
	}
	public void openbows(){
		// The two shop pages are exclusive: showing one hides the other.
		shopitems [0].SetActive (true);
		shopitems [1].SetActive (false);

	}
	public void openarrows(){
		shopitems [1].SetActive (true);
		shopitems [0].SetActive (false);
	}


	/// <summary>
	/// Arrow counterpart of nextbutton: same 0 -&gt; 1 -&gt; 2 -&gt; 0 order, with arrowclothopen
	/// gating arrows 1 and 2 and arrowcloth marking the selection on buttontext1.
	/// </summary>
	public void nextbutton1(){
		if (arrows[0].activeSelf) {
			arrows[1].SetActive(true);
			arrows[0].SetActive(false);
			if(PlayerPrefs.GetInt("arrowclothopen") > 0){
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("arrowcloth") == 1){
					buttontext1.text="Selected";
				}else{
					buttontext1.text = "Select";
				}
			}else{
				buttontext1.text="Unlock at 80 Stars";
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(arrows[1].activeSelf){
			arrows[0].SetActive(false);
			arrows[1].SetActive(false);
			arrows[2].SetActive(true);
			if(PlayerPrefs.GetInt("arrowclothopen") > 1){
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("arrowcloth") == 2){
					buttontext1.text="Selected";
				}else{
					buttontext1.text = "Select";
				}
			}else{
				buttontext1.text="Unlock at 130 Stars";
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(arrows[2].activeSelf){
			buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
			if(PlayerPrefs.GetInt("arrowcloth") == 0){
				buttontext1.text="Selected";
			}else{
				buttontext1.text = "Select";
			}
			arrows[0].SetActive(true);
			arrows[2].SetActive(false);
		}
	}

	/// <summary>
	/// Pages backward through the arrows, 0 -&gt; 2 -&gt; 1 -&gt; 0, mirroring previousbutton.
	/// </summary>
	public void previousbutton1(){
		if (arrows[0].activeSelf) {
			arrows[2].SetActive(true);
			arrows[0].SetActive(false);
			if(PlayerPrefs.GetInt("arrowclothopen") > 1){
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("arrowcloth") == 2){
					buttontext1.text="Selected";
				}else{
					buttontext1.text = "Select";
				}
			}else{
				buttontext1.text="Unlock at 130 Stars";
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(arrows[2].activeSelf){
			arrows[2].SetActive(false);
			arrows[1].SetActive(true);
			if(PlayerPrefs.GetInt("arrowclothopen") > 0){
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
				if(PlayerPrefs.GetInt("arrowcloth") == 1){
					buttontext1.text="Selected";
				}else{
					buttontext1.text = "Select";
				}
			}else{
				buttontext1.text="Unlock at 80 Stars";
				buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = false;
			}
			
		}else if(arrows[1].activeSelf){
			buttontext1.transform.parent.gameObject.GetComponent<Button>().interactable = true;
			arrows[0].SetActive(true);
			arrows[1].SetActive(false);
			if(PlayerPrefs.GetInt("arrowcloth") == 0){
				buttontext1.text="Selected";
			}else{
				buttontext1.text = "Select";
			}
		}
	}

	/// <summary>
	/// Saves the index of the bow preview on show as bowcloth, which PlayerBehavour.disableBackBow
	/// and Start read; it has no unlock check of its own, since the paging methods disable the
	/// button for locked bows.
	/// </summary>
	public void selectbow(){
		if (bows [0].activeSelf) {
			PlayerPrefs.SetInt("bowcloth",0);
			buttontext.text = "Selected";
				} else if (bows [1].activeSelf) {
			PlayerPrefs.SetInt("bowcloth",1);
			buttontext.text = "Selected";
				} else if (bows [2].activeSelf) {
			PlayerPrefs.SetInt("bowcloth",2);
			buttontext.text="Selected";
				}
				
				
		}
		/// <summary>
		/// Saves the arrow preview on show as arrowcloth; arrowcontroller polls that key every
		/// frame, so the change appears at once.
		/// </summary>
		public void selectarrow(){
				if (arrows[0].activeSelf) {
						PlayerPrefs.SetInt("arrowcloth",0);
						buttontext1.text = "Selected";
				} else if (arrows[1].activeSelf) {
						PlayerPrefs.SetInt("arrowcloth",1);
						buttontext1.text = "Selected";
				} else if (arrows[2].activeSelf) {
						PlayerPrefs.SetInt("arrowcloth",2);
						buttontext1.text = "Selected";
				}
		}
}
