using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using Services;

/// <summary>
/// Talks to the ad network, the app store, the game services and the share sheet, and gives what
/// they grant. Lives on across scenes; the scene scripts reach it through Instance.
/// </summary>
public class ThirdPartyManager : MonoBehaviour {

    public static ThirdPartyManager Instance;

    public string FacebookUrl;
    public string RateUrl;
    public string ShareText;

    void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 광고 [Ads Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    public void BannerInit()
    {
        AdNetwork.ShowBanner();
    }

    public void EraseBanner()
    {
        AdNetwork.HideBanner();
    }

    public void ShowInterstitialAd()
    {
        AdNetwork.ShowInterstitial();
    }

    public void ShowRewardAd()
    {
        AdNetwork.ShowRewarded(RewardAdFinished);
    }

    /// <summary>
    /// The caller saved which reward it asked for in "CheckRewardAds": 1 coins, 2 revival.
    /// </summary>
    void RewardAdFinished(bool watched)
    {
        if (!watched)
        {
            return;
        }
        int CheckRewardAds = ObscuredPrefs.GetInt("CheckRewardAds", 0);
        if (CheckRewardAds == 1)
        {
            GameObject getCoinManager = GameObject.Find("GetCoinManager");
            if (getCoinManager != null)
            {
                getCoinManager.GetComponent<GetCoinManager>().StartGetCoin();
            }
        }
        else if (CheckRewardAds == 2)
        {
            GameObject revivalManager = GameObject.Find("RevivalManager");
            if (revivalManager != null)
            {
                revivalManager.GetComponent<RevivalManager>().SuccessShowRevivalAds();
            }
        }
    }
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 광고 [Ads End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 인앱 [InApp Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    public void PurchaseItem(string productId)
    {
        AppStore.Purchase(productId, PurchaseFinished);
    }

    public void RestoreItem()
    {
        AppStore.Restore(GiveItem, EraseLoadingImg);
    }

    void PurchaseFinished(string productId, bool paid)
    {
        if (paid)
        {
            GiveItem(productId);
        }
        EraseLoadingImg();
    }

    void GiveItem(string productId)
    {
        if (productId == "no_ads")
        {
            ObscuredPrefs.SetInt("BuyNoAds", 1);
            EraseBanner();
            return;
        }

        // legend1..legend4 are the balls 13, 18, 22 and 26.
        int legend = System.Array.IndexOf(new string[] { "legend1", "legend2", "legend3", "legend4" }, productId);
        if (legend < 0)
        {
            return;
        }
        ObscuredPrefs.SetInt("Have_Ball_" + new int[] { 13, 18, 22, 26 }[legend], 1);

        GameObject buyBallManagerObj = GameObject.Find("BuyBallManager");
        if (buyBallManagerObj != null)
        {
            BuyBallManager buyBallManager = buyBallManagerObj.GetComponent<BuyBallManager>();
            if (legend == 0) buyBallManager.SetBuyLegend1();
            if (legend == 1) buyBallManager.SetBuyLegend2();
            if (legend == 2) buyBallManager.SetBuyLegend3();
            if (legend == 3) buyBallManager.SetBuyLegend4();
        }
    }

    /// <summary>
    /// Hides the loading image that the purchase or restore button showed, in whichever scene it is.
    /// </summary>
    void EraseLoadingImg()
    {
        GameObject ingame = GameObject.Find("ThirdPartiManagerIngame");
        if (ingame != null)
        {
            ingame.GetComponent<ThirdPartiManagerIngame>().LoadingActiveFalse();
        }
        GameObject buyBallManager = GameObject.Find("BuyBallManager");
        if (buyBallManager != null)
        {
            buyBallManager.GetComponent<BuyBallManager>().EraseLoadingImg();
        }
    }
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 인앱 [InApp End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 게임 서비스 [Game Services Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    public void UpdateAchievement(string id)
    {
        GameServices.ReportAchievement(id);
    }

    public void UpdateLeaderBoard(string board, int score)
    {
        GameServices.PostScore(board, score);
    }

    public void ShowAchievement()
    {
        GameServices.ShowAchievements();
    }

    public void ShowLeaderBoard()
    {
        GameServices.ShowLeaderboard();
    }
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 게임 서비스 [Game Services End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

    public void ClickFacebook()
    {
        Application.OpenURL(FacebookUrl);
    }

    public void ClickRate()
    {
        Application.OpenURL(RateUrl);
    }

    public void Share()
    {
        ShareSheet.Share(ShareText);
    }
}
