/*
 * Drives a floating card that spins when a ball hits it. Start grows the card with iTween and
 * finds Main Camera. Update bobs the card between heights 14.5 and 15.5 until it is hit, then
 * spins it with rising speed. When the spin ends, Update fades BackPanel and calls
 * KickBall.GetBallStart on the camera. Two seconds after the hit, every other card tagged Card1,
 * Card2 or Card3 is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class rotateCard : MonoBehaviour {
	public GameObject GetBallObject;			//GetBall manager
	public GameObject BackPanel;
	bool Isrotate;								//Card's rotate
	bool IsMove;								//Card's Move
	float moveDir;								//Card's moving distance
	float rotateSpeed;							//Card's rotating speed

	/// <summary>
	/// Also particle effect
	/// </summary> 
	public GameObject Particle;

	public GameObject Panel;

	/// <summary>
	/// Start
	/// </summary> 
	void Start () {
		IsMove = true;
		Hashtable ht = new Hashtable();
		GetBallObject = GameObject.Find("Main Camera");
		ht.Add("x",110f);
		ht.Add("y",110f);
		ht.Add("z",110f);
		ht.Add("speed",100f);
		ht.Add("easetype",iTween.EaseType.easeInOutBack);
		iTween.ScaleTo(this.gameObject,ht);
		moveDir = -0.01f;
	}
	
	/// <summary>
	/// Update
	/// </summary> 
	void Update () {
		if(IsMove == true){
			// The card moves 0.01 units per frame, so bob speed follows frame rate. The direction
			// flips only outside the band, and moveDir starts at -0.01, so a card inside the band
			// first moves down.
			if (this.transform.position.y > 15.5f) {
				moveDir = -0.01f;
			}
			if (this.transform.position.y < 14.5f) {
				moveDir = 0.01f;
			}
			this.transform.position = new Vector3 (this.transform.position.x, this.transform.position.y + moveDir, this.transform.position.z);
		}
		if(Isrotate){
			rotateSpeed += 10;
			transform.Rotate(Vector3.up*rotateSpeed*Time.deltaTime);
			
		}else{

		}
		
		// rotateSpeed starts at 0 and gains 10 per frame, passing 1000 on the 101st spinning frame
		// (1010). Resetting it to 0 with Isrotate false keeps this branch from running again until
		// another Ball hit.
		if(rotateSpeed >1000){
			transform.eulerAngles = new Vector3(-15f ,-90f ,0);
			Isrotate  = false;
			Sequence mySequence = DOTween.Sequence ();
			mySequence.Append (ShortcutExtensions46.DOFade(BackPanel.GetComponent<Image>(),0.8f,0.6f));
			GetBallObject.GetComponent<KickBall>().GetBallStart();

			rotateSpeed = 0;
		}else if(rotateSpeed <=0){

		}
	}


	void OnCollisionEnter(Collision col){
		if(col.gameObject.tag == "Ball"){
			AudioManager.Instance().PlayGotcha_goal();
			Isrotate = true;
			IsMove = false;
			StartCoroutine (DestroyObject());
			// The particle is placed 3 units toward negative x from the card, with the card's
			// rotation.
			Instantiate(Particle,new Vector3(transform.position.x - 3 , transform.position.y , transform.position.z),transform.rotation);
			StartCoroutine (DestroyObject());

		}
	}
	IEnumerator DestroyObject(){
		yield return new WaitForSeconds (2f);
		// FindGameObjectsWithTag returns only active objects. The card skips itself in each list,
		// so only the other cards are destroyed.
		GameObject[] Cards1 = GameObject.FindGameObjectsWithTag ("Card1");
		foreach (GameObject Card1 in Cards1) {
			if (Card1 == this.gameObject) {
				continue;
			}
			Destroy (Card1);
		}
		GameObject[] Cards2 = GameObject.FindGameObjectsWithTag ("Card2");
		foreach (GameObject Card2 in Cards2) {
			if (Card2 == this.gameObject) {
				continue;
			}
			Destroy (Card2);
		}
		GameObject[] Cards3 = GameObject.FindGameObjectsWithTag ("Card3");
		foreach (GameObject Card3 in Cards3) {
			if (Card3 == this.gameObject) {
				continue;
			}
			Destroy (Card3);
		}
	}

	IEnumerator RandomGetBall(){
		yield return new WaitForSeconds (2f);
	}
}
