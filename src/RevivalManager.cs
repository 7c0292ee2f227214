/*
 * Revives the player through a rewarded ad. ShowRevivalAds stores 2 under "CheckRewardAds" and
 * requests the ad, and SuccessShowRevivalAds, when called, waits 0.2 seconds and then revives the
 * object named "Player2".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RevivalManager : MonoBehaviour
{
    public GameObject Player;
    int CheckAds;

    private void Start()
    {
        CheckAds = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("CheckRewardAds",0);
    }

    public void ShowRevivalAds()
    {
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("CheckRewardAds", 2);
        ThirdPartyManager.Instance.ShowRewardAd();
    }

    public void SuccessShowRevivalAds()
    {
        Debug.Log("SuccessRevival");
        StartCoroutine(StartRevival());
    }
    IEnumerator StartRevival()
    {
        yield return new WaitForSeconds(0.2f);
        // The lookup replaces any Player set beforehand, so the object revived is whichever one
        // carries this name when the delay ends.
        Player = GameObject.Find("Player2");
        Player.GetComponent<BallControl2>().revival();
    }

}
