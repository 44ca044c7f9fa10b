/*
 * Loads an interstitial ad when the component starts and shows it on request. After each showing
 * it loads a replacement; two further methods open store pages.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {

	public string InterstitialID;
	InterstitialAd interstitial;


	// Use this for initialization
	void Start () {
	
		RequestAd ();
	}

	public void RequestAd(){
			interstitial = new InterstitialAd(InterstitialID);
			AdRequest request = new AdRequest.Builder().Build();
			interstitial.LoadAd(request);
	}
	
	public void ShowAd(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show();	
			// One second after showing, RequestAd builds a new ad object in place of the one just
			// shown.
			Invoke ("RequestAd",1);
		}
	}

	public void moreGames(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void rateUs(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.real.archery.challenge");
	}
}
