/*
 * Runs the in-app purchase flow for the legend balls. BuyBall shows LoadingImg and, after one
 * second, reads which ball SliderMenu has centred and asks ThirdPartyManager to buy the product
 * matching that index. EraseLoadingImg and the SetBuyLegend methods hide the spinner and mark a
 * legend ball owned on screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BuyBallManager : MonoBehaviour {

    public GameObject LoadingImg;
    public GameObject SliderMenu;

    public GameObject LegendBall1;
    public GameObject LegendBall2;
    public GameObject LegendBall3;
    public GameObject LegendBall4;

    /// <summary>
    /// Read from SliderMenu only when the purchase coroutine runs, not at the moment BuyBall is
    /// pressed.
    /// </summary>
    int CenterBallNumber;
	
    public void BuyBall()
    {
        StartCoroutine(StartBuyBall());

        LoadingImg.SetActive(true);
    }

    IEnumerator StartBuyBall()
    {
        yield return new WaitForSeconds(1);

        CenterBallNumber = SliderMenu.GetComponent<SliderMenu>().CenterBallNumber;

        // Only indices 13, 18, 22 and 26 map to "legend1" to "legend4"; any other centred ball
        // starts no purchase and LoadingImg stays visible until EraseLoadingImg is called.
        if (CenterBallNumber == 13)
        {
            ThirdPartyManager.Instance.PurchaseItem("legend1");
          
        }

        if (CenterBallNumber == 18)
        {
           
            ThirdPartyManager.Instance.PurchaseItem("legend2");
        }

        if(CenterBallNumber == 22)
        {
            ThirdPartyManager.Instance.PurchaseItem("legend3");
        }

        if(CenterBallNumber == 26)
        {
            ThirdPartyManager.Instance.PurchaseItem("legend4");
        }

    }

    public void EraseLoadingImg()
    {
        LoadingImg.SetActive(false);
    }

    /// <summary>
    /// Updates only the in-scene BallInfo; BuyBallNow persists nothing itself.
    /// </summary>
    public void SetBuyLegend1()
    {
        LegendBall1.GetComponent<BallInfo>().BuyBallNow();
      
    }

    public void SetBuyLegend2()
    {
        LegendBall2.GetComponent<BallInfo>().BuyBallNow();
    }

    public void SetBuyLegend3()
    {
        LegendBall3.GetComponent<BallInfo>().BuyBallNow();
    }

    public void SetBuyLegend4()
    {
        LegendBall4.GetComponent<BallInfo>().BuyBallNow();
    }

  


}
