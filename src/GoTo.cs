/*
 * Loads targetScene on start when goOnStart is set, either directly or asynchronously with the
 * scene's activation delayed by loadSec seconds.
 */
using UnityEngine;
using System.Collections;

public class GoTo : MonoBehaviour {
	public string targetScene;
	public bool goOnStart = true;
	public bool isAsync;
	public float loadSec;
	AsyncOperation async;

	void Start () {
		if (goOnStart) {
			if (isAsync){
				StartCoroutine(loadSceneAsync());
			}
			else{
				Application.LoadLevel(targetScene);
			}
		}
	}

	IEnumerator loadSceneAsync() {
		async = Application.LoadLevelAsync(targetScene);
		// Held back so the loaded scene only appears after the wait below.
		async.allowSceneActivation = false;
		if(!loadSec.Equals(0)){
			yield return new WaitForSeconds(loadSec);
			async.allowSceneActivation = true;
		}
		else{
			async.allowSceneActivation = true;
		}
	}
}
