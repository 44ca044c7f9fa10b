/*
 * Shows, each frame, the one arrow model whose index matches the saved arrowcloth choice and hides
 * the other two.
 */
using UnityEngine;

public class arrowcontroller : MonoBehaviour {
	public GameObject[] arrows;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Polled every frame, so a choice saved in the shop appears without a reload; an unset key
		// reads as 0.
		if(PlayerPrefs.GetInt("arrowcloth") == 0){
			arrows [0] .SetActive (true);
			arrows [1].SetActive (false);
			arrows [2].SetActive (false);

		}else if(PlayerPrefs.GetInt("arrowcloth") == 1){
			arrows [1] .SetActive (true);
			arrows [2].SetActive (false);
			arrows [0].SetActive (false);
		}
		if(PlayerPrefs.GetInt("arrowcloth") == 2){
			arrows [2] .SetActive (true);
			arrows [0].SetActive (false);
			arrows [1].SetActive (false);

		}
	}
}
