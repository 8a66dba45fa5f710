/*
 * Loads a scene asynchronously behind a loading screen, filling LoadingBar with progress and
 * setting LoadDone when finished; the object survives loads so callers can find it by name.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelLoader : MonoBehaviour {

	public GameObject LoadingScreen;
	public Image LoadingBar;
	public bool LoadDone;

	void Start () {
		DontDestroyOnLoad(transform.gameObject);
	}

	// Called by Menu Level LevelDetail
	public void LoadMyLevel(string levelname) {

		Debug.Log ("Wallaaa");
        StartCoroutine(LevelCoroutine(levelname));
	}
	
	// Update is called once per frame
	void Update () {
	}

	IEnumerator LevelCoroutine(string loadthislevel) {
		Debug.Log ("Hey");
		// Time scale carries across scenes, so it is reset to normal speed here.
		Time.timeScale=1f;
		LoadingScreen.SetActive(true);
		AsyncOperation async = Application.LoadLevelAsync(loadthislevel);
		while (!async.isDone) {
			// Async progress stops at 0.9 before activation, so dividing by 0.9 maps it to 0–1,
			// e.g. 0.45 gives 0.5.
			LoadingBar.fillAmount =async.progress/0.9f; 
			yield return null;
		}
		if (async.isDone) {
			LoadDone =true;
		}
	}

}
