/*
 * On Start, counts the balls the player owns from saved flags and reads the saved coin total, then
 * reports each achievement whose threshold is met to ThirdPartyManager.Instance. The counting and
 * all reports happen only in Start, so values saved later are reported the next time a
 * checkAchieve object starts. Nothing is remembered between runs, and every met achievement is
 * sent again on each start.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class checkAchieve : MonoBehaviour {
    /// <summary>
    /// Owned-ball tally, rebuilt from zero in every Start; its largest possible value is 27, one
    /// fixed ball plus 26 flags.
    /// </summary>
    int HaveBallNumber;

    void Start () {
        HaveBallNumber = 0;
        // One ball is counted without any saved flag, so a player with no Have_Ball keys set still
        // has a count of 1.
        HaveBallNumber++;
        // A flag counts only when it equals exactly 1; a missing key reads as the default 0, and
        // any other value is ignored.
        if(ObscuredPrefs.GetInt("Have_Ball_1",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_2",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_3",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_4",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_5",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_6",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_7",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_8",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_9",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_10",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_11",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_12",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_13",0) == 1)
        {
            // Balls 13, 18, 22 and 26 each report GetLegendaryBall, so owning several sends the
            // same achievement more than once in one Start.
            ThirdPartyManager.Instance.UpdateAchievement("GetLegendaryBall");
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_14",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_15",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_16",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_17",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_18",0) == 1)
        {
            ThirdPartyManager.Instance.UpdateAchievement("GetLegendaryBall");
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_19",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_20",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_21",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_22",0) == 1)
        {
            ThirdPartyManager.Instance.UpdateAchievement("GetLegendaryBall");
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_23",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_24",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_25",0) == 1)
        {
            HaveBallNumber++;
        }
        if(ObscuredPrefs.GetInt("Have_Ball_26",0) == 1)
        {
            ThirdPartyManager.Instance.UpdateAchievement("GetLegendaryBall");
            HaveBallNumber++;
        }

        // Each threshold is checked on its own, so a count of 12 reports both Get5Balls and
        // Get10Balls.
        if(HaveBallNumber >= 5)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get5Balls");
        }
        if(HaveBallNumber >= 10)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get10Balls"); 
        }
        // Exact equality with 27 means the unconditional ball and all 26 flags must be counted.
        if(HaveBallNumber == 27)
        {
            ThirdPartyManager.Instance.UpdateAchievement("GetAllBalls"); 
        }

        // Coin comes from the saved value; at 3200 both Get500Coin and Get3000Coin are reported,
        // and at 499 neither is.
        int coin = ObscuredPrefs.GetInt("Coin",0);
        if(coin >= 500)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get500Coin"); 
        }
        if(coin >= 3000)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get3000Coin"); 
        }
    }
}
