/*
 * Animates five images in a chain, each popping in at triple size and shrinking away.
 * ActiveGoalAni starts the first coroutine. Each coroutine activates its image, builds two DOTween
 * sequences that run side by side on X and Y scale, waits 0.2 s and starts the next one, so the
 * images begin at 0, 0.2, 0.4, 0.6 and 0.8 s. Afterwards the images remain active with zero X and
 * Y scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class GoalManager : MonoBehaviour {
	public GameObject Img_G;
	public GameObject Img_O;
	public GameObject Img_A;
	public GameObject Img_L;
	public GameObject Img_1;
	// Use this for initialization
	void Start () {
		
	}
	
	public void ActiveGoalAni(){
		StartCoroutine (ActiveTrue_G());

	}
	/// <summary>
	/// Z is set to 1 and never tweened. Both sequences start in the same frame with matching step
	/// lengths, so X and Y stay equal throughout.
	/// </summary>
	IEnumerator ActiveTrue_G(){
		Img_G.SetActive (true);
		Img_G.transform.localScale = new Vector3(3,3,1);

		Sequence Img_G_Sequence1 = DOTween.Sequence ();

		// Steps: shrink to 0.8 in 0.2 s, grow back to 1 in 0.4 s, and hold for 0.5 s with a tween
		// to the current value. It then swells to 1.2 in 0.3 s and collapses to 0 in 0.3 s, 1.7 s
		// in all.
		Img_G_Sequence1.Append (Img_G.transform.DOScaleX(0.8f, 0.2f));
		Img_G_Sequence1.Append (Img_G.transform.DOScaleX(1f, 0.4f));
		Img_G_Sequence1.Append (Img_G.transform.DOScaleX(1f, 0.5f));
		Img_G_Sequence1.Append (Img_G.transform.DOScaleX(1.2f , 0.3f));
		Img_G_Sequence1.Append (Img_G.transform.DOScaleX(0 , 0.3f));

		Sequence Img_G_Sequence2 = DOTween.Sequence ();

		Img_G_Sequence2.Append (Img_G.transform.DOScaleY(0.8f, 0.2f));
		Img_G_Sequence2.Append (Img_G.transform.DOScaleY(1f, 0.4f));
		Img_G_Sequence2.Append (Img_G.transform.DOScaleY(1f, 0.5f));
		Img_G_Sequence2.Append (Img_G.transform.DOScaleY(1.2f , 0.3f));
		Img_G_Sequence2.Append (Img_G.transform.DOScaleY(0 , 0.3f));


		// This wait only spaces the images. It does not wait for the 1.7 s of tweens, so the
		// animations overlap in time.
		yield return new WaitForSeconds(0.2f);
		StartCoroutine (ActiveTrue_O());
	}
	IEnumerator ActiveTrue_O(){
		Img_O.SetActive (true);
		Img_O.transform.localScale = new Vector3(3,3,1);

		Sequence Img_O_Sequence1 = DOTween.Sequence ();

		Img_O_Sequence1.Append (Img_O.transform.DOScaleX(0.8f, 0.2f));
		Img_O_Sequence1.Append (Img_O.transform.DOScaleX(1f, 0.4f));
		Img_O_Sequence1.Append (Img_O.transform.DOScaleX(1f, 0.5f));
		// From this image on, the swell takes 0.2 s instead of 0.3 s, so each sequence lasts 1.6
		// s. The last image, started at 0.8 s, finishes at 2.4 s.
		Img_O_Sequence1.Append (Img_O.transform.DOScaleX(1.2f , 0.2f));
		Img_O_Sequence1.Append (Img_O.transform.DOScaleX(0 , 0.3f));

		Sequence Img_O_Sequence2 = DOTween.Sequence ();

		Img_O_Sequence2.Append (Img_O.transform.DOScaleY(0.8f, 0.2f));
		Img_O_Sequence2.Append (Img_O.transform.DOScaleY(1f, 0.4f));
		Img_O_Sequence2.Append (Img_O.transform.DOScaleY(1f, 0.5f));
		Img_O_Sequence2.Append (Img_O.transform.DOScaleY(1.2f , 0.2f));
		Img_O_Sequence2.Append (Img_O.transform.DOScaleY(0 , 0.3f));


		yield return new WaitForSeconds(0.2f);
		StartCoroutine (ActiveTrue_A());
	}
	IEnumerator ActiveTrue_A(){
		Img_A.SetActive (true);

		Img_A.transform.localScale = new Vector3(3,3,1);

		Sequence Img_A_Sequence1 = DOTween.Sequence ();

		Img_A_Sequence1.Append (Img_A.transform.DOScaleX(0.8f, 0.2f));
		Img_A_Sequence1.Append (Img_A.transform.DOScaleX(1f, 0.4f));
		Img_A_Sequence1.Append (Img_A.transform.DOScaleX(1f, 0.5f));
		Img_A_Sequence1.Append (Img_A.transform.DOScaleX(1.2f , 0.2f));
		Img_A_Sequence1.Append (Img_A.transform.DOScaleX(0 , 0.3f));

		Sequence Img_A_Sequence2 = DOTween.Sequence ();

		Img_A_Sequence2.Append (Img_A.transform.DOScaleY(0.8f, 0.2f));
		Img_A_Sequence2.Append (Img_A.transform.DOScaleY(1f, 0.4f));
		Img_A_Sequence2.Append (Img_A.transform.DOScaleY(1f, 0.5f));
		Img_A_Sequence2.Append (Img_A.transform.DOScaleY(1.2f , 0.2f));
		Img_A_Sequence2.Append (Img_A.transform.DOScaleY(0 , 0.3f));

		yield return new WaitForSeconds(0.2f);
		StartCoroutine (ActiveTrue_L());
	}
	IEnumerator ActiveTrue_L(){
		Img_L.SetActive (true);
		Img_L.transform.localScale = new Vector3(3,3,1);

		Sequence Img_L_Sequence1 = DOTween.Sequence ();

		Img_L_Sequence1.Append (Img_L.transform.DOScaleX(0.8f, 0.2f));
		Img_L_Sequence1.Append (Img_L.transform.DOScaleX(1f, 0.4f));
		Img_L_Sequence1.Append (Img_L.transform.DOScaleX(1f, 0.5f));
		Img_L_Sequence1.Append (Img_L.transform.DOScaleX(1.2f , 0.2f));
		Img_L_Sequence1.Append (Img_L.transform.DOScaleX(0 , 0.3f));

		Sequence Img_L_Sequence2 = DOTween.Sequence ();

		Img_L_Sequence2.Append (Img_L.transform.DOScaleY(0.8f, 0.2f));
		Img_L_Sequence2.Append (Img_L.transform.DOScaleY(1f, 0.4f));
		Img_L_Sequence2.Append (Img_L.transform.DOScaleY(1f, 0.5f));
		Img_L_Sequence2.Append (Img_L.transform.DOScaleY(1.2f , 0.2f));
		Img_L_Sequence2.Append (Img_L.transform.DOScaleY(0 , 0.3f));

		yield return new WaitForSeconds(0.2f);
		StartCoroutine (ActiveTrue_1());
	}
	/// <summary>
	/// Last link of the chain: nothing further is started after its wait.
	/// </summary>
	IEnumerator ActiveTrue_1(){
		Img_1.SetActive (true);
		Img_1.transform.localScale = new Vector3(3,3,1);

		Sequence Img_1_Sequence1 = DOTween.Sequence ();

		Img_1_Sequence1.Append (Img_1.transform.DOScaleX(0.8f, 0.2f));
		Img_1_Sequence1.Append (Img_1.transform.DOScaleX(1f, 0.4f));
		Img_1_Sequence1.Append (Img_1.transform.DOScaleX(1f, 0.5f));
		Img_1_Sequence1.Append (Img_1.transform.DOScaleX(1.2f , 0.2f));
		Img_1_Sequence1.Append (Img_1.transform.DOScaleX(0 , 0.3f));

		Sequence Img_1_Sequence2 = DOTween.Sequence ();

		Img_1_Sequence2.Append (Img_1.transform.DOScaleY(0.8f, 0.2f));
		Img_1_Sequence2.Append (Img_1.transform.DOScaleY(1f, 0.4f));
		Img_1_Sequence2.Append (Img_1.transform.DOScaleY(1f, 0.5f));
		Img_1_Sequence2.Append (Img_1.transform.DOScaleY(1.2f , 0.2f));
		Img_1_Sequence2.Append (Img_1.transform.DOScaleY(0 , 0.3f));

		yield return new WaitForSeconds(0.2f);
	}
}
