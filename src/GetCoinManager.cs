/*
 * Plays a coin-reward burst and credits the coins. StartGetCoin shows CoinPanel and spawns pooled
 * coins at random points on panel. MoveCoins tweens every CoinSprite-tagged object toward one
 * corner point and adds 290 to 309 to the Coin total stored in ObscuredPrefs. EraseCoinPanel then
 * hides the panel and unlocks the get-ball button once the total reaches 300.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
public class GetCoinManager : MonoBehaviour {
	public GameObject BlockGetCoinBtn;
	public GameObject CoinPanel;
	public GameObject CoinSprite;				//coin object
	public Sprite CoinSprite1;
	public GameObject panel;
	public Text CoinText;
	public int Coin;
	public GameObject Img_Block;
	public GameObject Btn_GetBall;
	public GameObject Img_GetABall;
	public Button CoinRewardButton;
	int CheckAds;


	// Use this for initialization
	void Start () {
		CheckAds = ObscuredPrefs.GetInt("CheckRewardAds",0);
	}
	/// <summary>
	/// The coroutine begins with a wait, so the panel is active before any coin spawns.
	/// </summary>
	public void StartGetCoin(){
		
		StartCoroutine (GetCoin());
		CoinPanel.SetActive (true);
	}

	public void ShowCoinAds(){
		CoinRewardButton.interactable = false;
		ObscuredPrefs.SetInt("CheckRewardAds",1);
		ThirdPartyManager.Instance.ShowRewardAd();
	}
	IEnumerator GetCoin(){
		// Spawns 19 coins, one every 0.05 s. The int overload of Random.Range gives x in -500..499
		// and y in -800..799.
		for (int i = 0; i < 19; i++) {
			yield return new WaitForSeconds(0.05f);
			float randomX = Random.Range(-500, 500);
			float randomY = Random.Range(-800, 800);
			AudioManager.Instance().PlayCoinSound();
			GameObject CoinObj = ObjectPool.Instance.PullObject(CoinSprite.name);

			CoinObj.transform.SetParent(panel.transform);
			CoinObj.GetComponent<RectTransform>().anchoredPosition = new Vector3(randomX, randomY, 0);
			CoinObj.GetComponent<RectTransform>().localScale = new Vector3(0.8f,0.8f,0.8f);

			// MoveCoins starts after the eighth coin (0.4 s) and then waits 1 s. At 1.4 s all 19
			// coins, placed by 0.95 s, already exist for the tag search.
			if(i == 7){
				StartCoroutine(MoveCoins());
			}

		}
	}

	IEnumerator MoveCoins () {
		yield return new WaitForSeconds (1f);
		GameObject[] CoinSprites = GameObject.FindGameObjectsWithTag("CoinSprite");
	
		foreach(GameObject CoinSprite in CoinSprites){
			CoinSprite.GetComponent<RectTransform>().DOAnchorPos(new Vector3(-524, -1017 ,0),0.3f,false);

		}
		Coin = ObscuredPrefs.GetInt ("Coin", 0);
		// The int overload returns 290 to 309. From 0 stored coins the new total stays below 300;
		// from 10 it always reaches 300.
		int randCoin = Random.Range(290, 310);
		Coin += randCoin;
		ObscuredPrefs.SetInt ("Coin",Coin);
		CoinText.text = "" + Coin;
		StartCoroutine (EraseCoinPanel());

	}

	IEnumerator EraseCoinPanel () {
		yield return new WaitForSeconds (1f);
		ActiveGetBallBtn ();
		CoinPanel.SetActive (false);
	}

	/// <summary>
	/// Reads the Coin field as MoveCoins last set it. Below 300 nothing changes.
	/// </summary>
	public void ActiveGetBallBtn(){
		if (Coin >= 300) {
			
			Img_GetABall.SetActive (true);
			Sequence mySequence = DOTween.Sequence ();
			mySequence.PrependInterval(1.3f);
			mySequence.Append (Img_GetABall.GetComponent<RectTransform> ().DOScale (new Vector3(1.3f,1.3f , 1.3f),0.3f));
			mySequence.Append (Img_GetABall.GetComponent<RectTransform> ().DOScale (new Vector3(0.8f,0.8f , 0.8f),0.3f));
			mySequence.Append (Img_GetABall.GetComponent<RectTransform> ().DOScale (new Vector3(1f,1f , 1f),0.3f));
			Btn_GetBall.GetComponent<Image> ().color = new Color(1,1,1,1);
			Img_Block.SetActive (false);
		}

	}
	public void BlockGetCoinBtntrue(){
		BlockGetCoinBtn.SetActive (true);
	}
}
