/*
 * Keeps a call count in the stored InterAdsCount and shows an interstitial ad on every fourth
 * ShowInterAds call while BuyNoAds is stored as 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class InterAdsManager : MonoBehaviour
{
    int GameCount;
    int BuyNoAds;

    void Start() // 게임 시작시 실행되는 부분!
    {
        CountGameStart();
    }

    public void CountGameStart()
    {
        GameCount = ObscuredPrefs.GetInt("InterAdsCount", 0);
        ObscuredPrefs.SetInt("InterAdsCount", GameCount);
    
    }


    public void ShowInterAds()
    {
        GameCount = ObscuredPrefs.GetInt("InterAdsCount", 0);
        GameCount += 1;
        ObscuredPrefs.SetInt("InterAdsCount", GameCount);
        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds", 0);
        // From 0, successive calls store 1, 2, 3, then 4, which resets the count to 0 and shows
        // the ad.
        if (BuyNoAds == 0 && GameCount >= 4)
        {
            ObscuredPrefs.SetInt("InterAdsCount", 0);
            ThirdPartyManager.Instance.ShowInterstitialAd();
        }
    }
}
