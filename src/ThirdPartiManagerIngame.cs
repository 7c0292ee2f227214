/*
 * Exposes store, sharing and ranking actions as public methods, each passing the request to the
 * ThirdPartyManager singleton. Purchase and restore first show LoadingImg, which stays up until
 * LoadingActiveFalse hides it; SetLoadingImg swaps the overlay those methods use.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class ThirdPartiManagerIngame : MonoBehaviour {
    public GameObject LoadingImg;
    int InterAdsCount;
    public GameObject Player;
    int CheckAds;
    void Start()
    {
        Player = GameObject.Find("Player2");
    }

    public void PurchaseNoAds()
    {
        // The overlay appears right away, and the coroutine sends the purchase request one second
        // later.
        StartCoroutine(StartPurchaseNoAds());
        LoadingImg.SetActive(true);
    }
    IEnumerator StartPurchaseNoAds()
    {
        yield return new WaitForSeconds(1);
        ThirdPartyManager.Instance.PurchaseItem("no_ads");
    }


    public void LoadingActiveFalse()
    {
        LoadingImg.SetActive(false);
    }

    public void FaceBook()
    {
        ThirdPartyManager.Instance.ClickFacebook();
        // The Have_Ball_15 flag is stored as soon as the Facebook call returns, whatever the user
        // then does.
        ObscuredPrefs.SetInt("Have_Ball_15", 1);
    }

    public void Share()
    {
        ThirdPartyManager.Instance.Share();
    }

    public void RateUs()
    {
        ThirdPartyManager.Instance.ClickRate();
    }

    public void ShowLeaderBoard()
    {
        ThirdPartyManager.Instance.ShowLeaderBoard();
    }

    public void ShowAchievement()
    {
        ThirdPartyManager.Instance.ShowAchievement();
    }

    public void ReStore()
    {
        LoadingImg.SetActive(true);
        ThirdPartyManager.Instance.RestoreItem();
    }

    public void SetLoadingImg(GameObject Image)
    {
        LoadingImg = Image;
    }
}
