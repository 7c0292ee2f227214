/*
 * Plays the exit animation of the end-of-game result screen and then loads the next scene. Each of
 * the three public entry points, called by UI buttons, acts only while the shared IsActiveBtn gate
 * is open. Start opens that gate after two seconds. An entry point that acts closes the gate and
 * starts one of two coroutines. Each coroutine launches one DOTween sequence per panel element,
 * staggered by short delays, then waits 1.8 seconds and loads either the get-ball scene or the
 * game scene. The restart and home paths differ only in the CheckRestartBtn value they store
 * first. The get-ball path also needs and charges 300 coins.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class EndGameAnimation : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by a scene lookup of an object named Player2. GoMainScene then needs that
    /// object to carry a BallControl2 component, or its call throws before any tween starts.
    /// </summary>
    public GameObject Player;
    public GameObject BlockPanel;
    public Text txt_Coin;
    public GameObject Img_Score, Text_ResultScore;
    public GameObject Img_BestScore, Text_BestScore;
    public GameObject Btn_Credit, Btn_Achievement, Btn_Re, Btn_RewardAd, Btn_PlusSoccerBall, Img_GetNewBall;
    public GameObject Btn_LeaderBoard, Btn_Share, Btn_Home;

    private Sequence Img_GetNewBall_Sequence1;
    /// <summary>
    /// Gates the restart, home and get-ball buttons. It is false for the first 2 seconds and again
    /// after any of them starts its exit, so one press starts only one exit.
    /// </summary>
    private bool IsActiveBtn;
    /// <summary>
    /// Working copy of the stored coin count, reloaded from ObscuredPrefs on every get-ball press
    /// rather than kept in sync.
    /// </summary>
    private int Coin;
    public Button GetBallBtn;
    /// <summary>
    /// Starts with the gate closed, so presses during the first two seconds of the result screen
    /// are ignored.
    /// </summary>
    void Start()
    {
        Player = GameObject.Find("Player2");
        IsActiveBtn = false;
        StartCoroutine(ActiveBtn());
    }
    /// <summary>
    /// Restart path: stores 1 under CheckRestartBtn and plays the exit into the game scene. It does
    /// nothing while the gate is closed, so repeated taps start only one exit.
    /// </summary>
    public void ReStartBtn()
    {
        if (IsActiveBtn)
        {
            // scene에서 재시작으로 왔왔다는 것을 알려줌 
            // 재시작으로 왔다면 로비에서 시작이 아니라 게임으로 시작
            ObscuredPrefs.SetInt("CheckRestartBtn",1);
            StartCoroutine(GoMainScene());
            // Clearing the gate after StartCoroutine still works: the coroutine runs synchronously
            // up to its first yield, and no other button handler runs in between.
            IsActiveBtn = false;
        }
    }
    
    

    /// <summary>
    /// Get-ball path: spends 300 coins and plays the exit into GetBallScene.
    /// </summary>
    public void StartGoGetBallScene()
    {
        GetBallBtn.interactable = false;

        // A missing Coin key reads as 0, which fails the 300 check below.
        Coin = ObscuredPrefs.GetInt("Coin",0);
        // Both conditions must hold. With 450 coins and the gate open, the balance becomes 150;
        // with 299 coins nothing is charged and no exit starts.
        if(Coin >= 300 && IsActiveBtn)
        {
            IsActiveBtn = false;
            AudioManager.Instance().ClickUIMenu();
            Coin = Coin - 300;
            // Stored before the exit starts, so the reduced balance is already saved when the
            // scene changes 1.8 seconds later.
            ObscuredPrefs.SetInt("Coin",Coin);

            // Updates the visible label at once; concatenating with the empty string turns the int
            // into text.
            txt_Coin.text = "" + Coin;
            StartCoroutine(GoGetBallScene());
        }   
    }

    /// <summary>
    /// Home path: stores 0 under CheckRestartBtn, then plays the same exit as restart into the game
    /// scene.
    /// </summary>
    public void StartGoMainScene()
    {
        if (IsActiveBtn)
        {
            // 재시작이 아니라 게임을 종료했다는 것을 알려줌 
            // 재시작 false == 종료 
            ObscuredPrefs.SetInt("CheckRestartBtn",0);
            StartCoroutine(GoMainScene());
            IsActiveBtn = false;
        }
    }
    /// <summary>
    /// Opens the button gate once, two seconds of scaled game time after Start.
    /// </summary>
    IEnumerator ActiveBtn()
    {
        yield return new WaitForSeconds(2f);
        IsActiveBtn = true;
    }
    /// <summary>
    /// Fires every exit tween at once and relies on DOTween auto-playing each new sequence. Each
    /// sequence is an optional start delay (PrependInterval) followed by two anchored Y moves.
    /// </summary>
    IEnumerator GoGetBallScene(){
        Img_GetNewBall.SetActive(false);

        Sequence Btn_Home_Sequence1 = DOTween.Sequence();
        // Bottom-row pattern: the element moves to y=-550 in 0.3 s, then to y=-1400 in 0.4 s, so
        // it finishes 0.7 s after its delay.
        Btn_Home_Sequence1.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_Home_Sequence1.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_Share_Sequence1 = DOTween.Sequence();
        Btn_Share_Sequence1.PrependInterval(0.1f);
        Btn_Share_Sequence1.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_Share_Sequence1.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_LeaderBoard_Sequence1 = DOTween.Sequence();
        Btn_LeaderBoard_Sequence1.PrependInterval(0.2f);
        Btn_LeaderBoard_Sequence1.Append(Btn_LeaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_LeaderBoard_Sequence1.Append(Btn_LeaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Img_GetNewBall_2_Sequence1 = DOTween.Sequence();
        Img_GetNewBall_2_Sequence1.Append(Img_GetNewBall.GetComponent<RectTransform>().DOScale(new Vector3(0, 0, 0), 0.3f));

        Sequence Btn_PlusSoccerBall_Sequence1 = DOTween.Sequence();
        // The middle buttons leave at 0.4, 0.5 and 0.6 s, after the bottom row's 0, 0.1 and 0.2 s.
        Btn_PlusSoccerBall_Sequence1.PrependInterval(0.4f);
        Btn_PlusSoccerBall_Sequence1.Append(Btn_PlusSoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-294f, 0.3f));
        Btn_PlusSoccerBall_Sequence1.Append(Btn_PlusSoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_RewardAd_Sequence1 = DOTween.Sequence();
        Btn_RewardAd_Sequence1.PrependInterval(0.5f);
        Btn_RewardAd_Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-294f, 0.3f));
        Btn_RewardAd_Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_Re_Sequence1 = DOTween.Sequence();
        Btn_Re_Sequence1.PrependInterval(0.6f);
        Btn_Re_Sequence1.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(24f, 0.3f));
        Btn_Re_Sequence1.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        // Top elements move the other way and end at y=+1400. Their delays are 0.2 s, except the
        // result score at 0.4 s.
        Sequence Btn_Achievement_Sequence1 = DOTween.Sequence();
        Btn_Achievement_Sequence1.PrependInterval(0.2f);
        Btn_Achievement_Sequence1.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(956f, 0.3f));
        Btn_Achievement_Sequence1.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Btn_Credit_Sequence1 = DOTween.Sequence();
        Btn_Credit_Sequence1.PrependInterval(0.2f);
        Btn_Credit_Sequence1.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(956f, 0.3f));
        Btn_Credit_Sequence1.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Img_Score_Sequence1 = DOTween.Sequence();
        Img_Score_Sequence1.PrependInterval(0.2f);
        Img_Score_Sequence1.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(744f, 0.3f));
        Img_Score_Sequence1.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Text_ResultScore_Sequence1 = DOTween.Sequence();
        Text_ResultScore_Sequence1.PrependInterval(0.4f);
        Text_ResultScore_Sequence1.Append(Text_ResultScore.GetComponent<RectTransform>().DOAnchorPosY(517f, 0.3f));
        Text_ResultScore_Sequence1.Append(Text_ResultScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Img_BestScore_Sequence1 = DOTween.Sequence();
        Img_BestScore_Sequence1.PrependInterval(0.2f);
        Img_BestScore_Sequence1.Append(Img_BestScore.GetComponent<RectTransform>().DOAnchorPosY(294f, 0.3f));
        Img_BestScore_Sequence1.Append(Img_BestScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Text_BestScore_Sequence1 = DOTween.Sequence();
        Text_BestScore_Sequence1.PrependInterval(0.2f);
        Text_BestScore_Sequence1.Append(Text_BestScore.GetComponent<RectTransform>().DOAnchorPosY(294f, 0.3f));
        Text_BestScore_Sequence1.Append(Text_BestScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        // The latest tween, Btn_Re, ends at 0.6 + 0.3 + 0.4 = 1.3 s, so the 1.8 s wait lets every
        // element finish with 0.5 s to spare before the load.
        yield return new WaitForSeconds(1.8f);
        SceneManager.LoadScene("GetBallScene");
    }
    /// <summary>
    /// Same exit as GoGetBallScene, except that the middle buttons start earlier and the player's
    /// BallControl2 is called before any tween.
    /// </summary>
    IEnumerator GoMainScene()
    {
       Img_GetNewBall.SetActive(false);
        // 골닷 게임씬으로 다시 go 
        Player.GetComponent<BallControl2>().KillImgGetBallAnim();
        Sequence Btn_Home_Sequence1 = DOTween.Sequence();
        Btn_Home_Sequence1.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_Home_Sequence1.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_Share_Sequence1 = DOTween.Sequence();
        Btn_Share_Sequence1.PrependInterval(0.1f);
        Btn_Share_Sequence1.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_Share_Sequence1.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_LeaderBoard_Sequence1 = DOTween.Sequence();
        Btn_LeaderBoard_Sequence1.PrependInterval(0.2f);
        Btn_LeaderBoard_Sequence1.Append(Btn_LeaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-550, 0.3f));
        Btn_LeaderBoard_Sequence1.Append(Btn_LeaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        // This local shadows the field of the same name, so the field itself is left untouched.
        Sequence Img_GetNewBall_Sequence1 = DOTween.Sequence();
        Img_GetNewBall_Sequence1.Append(Img_GetNewBall.GetComponent<RectTransform>().DOScale(new Vector3(0, 0, 0), 0.3f));

        Sequence Btn_PlusSoccerBall_Sequence1 = DOTween.Sequence();
        // Middle buttons start at 0.2, 0.3 and 0.4 s here, instead of 0.4 to 0.6 s.
        Btn_PlusSoccerBall_Sequence1.PrependInterval(0.2f);
        Btn_PlusSoccerBall_Sequence1.Append(Btn_PlusSoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-294f, 0.3f));
        Btn_PlusSoccerBall_Sequence1.Append(Btn_PlusSoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_RewardAd_Sequence1 = DOTween.Sequence();
        Btn_RewardAd_Sequence1.PrependInterval(0.3f);
        Btn_RewardAd_Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-294f, 0.3f));
        Btn_RewardAd_Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_Re_Sequence1 = DOTween.Sequence();
        Btn_Re_Sequence1.PrependInterval(0.4f);
        Btn_Re_Sequence1.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(24f, 0.3f));
        Btn_Re_Sequence1.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(-1400, 0.4f));

        Sequence Btn_Achievement_Sequence1 = DOTween.Sequence();
        Btn_Achievement_Sequence1.PrependInterval(0.2f);
        Btn_Achievement_Sequence1.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(956f, 0.3f));
        Btn_Achievement_Sequence1.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Btn_Credit_Sequence1 = DOTween.Sequence();
        Btn_Credit_Sequence1.PrependInterval(0.2f);
        Btn_Credit_Sequence1.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(956f, 0.3f));
        Btn_Credit_Sequence1.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Img_Score_Sequence1 = DOTween.Sequence();
        Img_Score_Sequence1.PrependInterval(0.2f);
        Img_Score_Sequence1.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(744f, 0.3f));
        Img_Score_Sequence1.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Text_ResultScore_Sequence1 = DOTween.Sequence();
        Text_ResultScore_Sequence1.PrependInterval(0.4f);
        Text_ResultScore_Sequence1.Append(Text_ResultScore.GetComponent<RectTransform>().DOAnchorPosY(517f, 0.3f));
        Text_ResultScore_Sequence1.Append(Text_ResultScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Img_BestScore_Sequence1 = DOTween.Sequence();
        Img_BestScore_Sequence1.PrependInterval(0.2f);
        Img_BestScore_Sequence1.Append(Img_BestScore.GetComponent<RectTransform>().DOAnchorPosY(294f, 0.3f));
        Img_BestScore_Sequence1.Append(Img_BestScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        Sequence Text_BestScore_Sequence1 = DOTween.Sequence();
        Text_BestScore_Sequence1.PrependInterval(0.2f);
        Text_BestScore_Sequence1.Append(Text_BestScore.GetComponent<RectTransform>().DOAnchorPosY(294f, 0.3f));
        Text_BestScore_Sequence1.Append(Text_BestScore.GetComponent<RectTransform>().DOAnchorPosY(1400, 0.4f));

        // The latest tweens, Btn_Re and Text_ResultScore with a 0.4 s delay, end at 1.1 s, which
        // leaves 0.7 s before the game scene loads.
        yield return new WaitForSeconds(1.8f);
        SceneManager.LoadScene("Gonaldo_GameScene");
    }
}
