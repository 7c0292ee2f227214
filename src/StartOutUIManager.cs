/*
 * Plays the start screen's exit animation and then hands control to the player's BallControl2
 * component. Start finds the object named Player2 and reads BuyNoAds, hiding the no-ads button
 * when it is 1. StartOutAnimation stops running tweens, launches DOTween sequences that move each
 * element away, and starts two timed coroutines. Start must run first, since StartOutAnimation
 * uses Player and BuyNoAds.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class StartOutUIManager : MonoBehaviour
{
    public GameObject LoadingImg;
    public GameObject Player;

    public GameObject Panel_StartBack;
    public GameObject Img_Title;
    public GameObject Img_Gonaldo;
    public GameObject Img_TapToStart;

    public GameObject Btn_Start;
    public GameObject Btn_ChangeBall;
    public GameObject Btn_RatingUs;
    public GameObject Btn_FaceBook;
    public GameObject Btn_NoAds;
    public GameObject Btn_Restore;

    int BuyNoAds;

    void Start() // 게임 시작시 실행되는 부분!
    {
        // Replaces any Player assigned in the Inspector with the scene object named Player2, whose
        // BallControl2 is used later.
        Player = GameObject.Find("Player2");
        // Cached here and read again by StartOutAnimation to pick the top buttons' positions.
        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds");

        if (BuyNoAds == 1)
        {
            Btn_NoAds.SetActive(false);
        }
    }

    public void StartInAnimation()
    {

    }

    public void StartOutAnimation()
    {
        // Stops tweens already running on these elements so they don't compete with the exit
        // tweens below over the same position, scale or colour.
        Img_Title.GetComponent<RectTransform>().DOKill();
        Img_Gonaldo.GetComponent<RectTransform>().DOKill();
        Img_TapToStart.GetComponent<Text>().DOKill();
        Btn_ChangeBall.GetComponent<RectTransform>().DOKill();

        Btn_Start.SetActive(false);

        Player.GetComponent<BallControl2>().KillStartAnim();

        //배경이미지, 타이틀이미지, 공 효과 연속재생 시퀀스
        Sequence Panel_StartBack_Sequence = DOTween.Sequence();
        // Each sequence is created separately, so all of them start together and run in parallel;
        // intervals only stagger them. The background waits 0.5 s and fades over 0.5 s, ending at
        // 1.0 s.
        Panel_StartBack_Sequence.PrependInterval(0.5f);
        Panel_StartBack_Sequence.Append(Panel_StartBack.GetComponent<Image>().DOFade(0f, 0.5f));

        Sequence Img_Title_Sequence = DOTween.Sequence();
        // First moves to y 350 over 0.3 s, then out to y 2000 over 0.4 s, finishing at 0.7 s.
        Img_Title_Sequence.Append(Img_Title.GetComponent<RectTransform>().DOAnchorPosY(350f, 0.3f));
        Img_Title_Sequence.Append(Img_Title.GetComponent<RectTransform>().DOAnchorPosY(2000f, 0.4f));


        Sequence Img_Title_Sequence2 = DOTween.Sequence();
        // Runs alongside the move above, squashing the title's height to 80 % during its first 0.3
        // s.
        Img_Title_Sequence2.Append(Img_Title.transform.DOScaleY(0.8f, 0.3f));


        Sequence Img_Gonaldo_Sequence = DOTween.Sequence();
        Sequence Img_Gonaldo_Sequence2 = DOTween.Sequence();

        // Same two-step pattern as the title: to y 324, then to y 1500, 0.3 s each.
        Img_Gonaldo_Sequence2.Append(Img_Gonaldo.GetComponent<RectTransform>().DOAnchorPosY(324f, 0.3f));
        Img_Gonaldo_Sequence2.Append(Img_Gonaldo.GetComponent<RectTransform>().DOAnchorPosY(1500f, 0.3f));

        Sequence Img_TapToStart_Sequence = DOTween.Sequence();
        // The tap prompt fades out over 1 s while the next sequence shrinks its width to 0 and
        // back to full, 0.5 s each.
        Img_TapToStart_Sequence.Append(Img_TapToStart.GetComponent<Text>().DOFade(0f, 1f));

        Sequence Img_TapToStart_Sequence2 = DOTween.Sequence();
        Img_TapToStart_Sequence2.Append(Img_TapToStart.transform.DOScaleX(0f, 0.5f));
        Img_TapToStart_Sequence2.Append(Img_TapToStart.transform.DOScaleX(1f, 0.5f));

        // The three bottom buttons each go to y -660, then to -1400, starting 0, 0.1 and 0.2 s
        // apart so they leave one after another.
        Sequence Btn_ChangeBall_Sequence = DOTween.Sequence();
        Btn_ChangeBall_Sequence.Append(Btn_ChangeBall.GetComponent<RectTransform>().DOAnchorPosY(-660f, 0.3f));
        Btn_ChangeBall_Sequence.Append(Btn_ChangeBall.GetComponent<RectTransform>().DOAnchorPosY(-1400f, 0.3f));

        Sequence Btn_RatingUs_Sequence = DOTween.Sequence();
        Btn_RatingUs_Sequence.PrependInterval(0.1f);
        Btn_RatingUs_Sequence.Append(Btn_RatingUs.GetComponent<RectTransform>().DOAnchorPosY(-660f, 0.3f));
        Btn_RatingUs_Sequence.Append(Btn_RatingUs.GetComponent<RectTransform>().DOAnchorPosY(-1400f, 0.3f));

        Btn_FaceBook.GetComponent<RectTransform>().DOKill();
        Sequence Btn_FaceBook_Sequence = DOTween.Sequence();
        Btn_FaceBook_Sequence.PrependInterval(0.2f);
        Btn_FaceBook_Sequence.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-660f, 0.3f));
        Btn_FaceBook_Sequence.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-1400f, 0.3f));

        // The top buttons' first stop depends on the flag: y 716 when BuyNoAds is 0, y 900 when it
        // is 1; any other value leaves them unanimated. Restore trails no-ads by 0.2 s, and both
        // finish by 0.8 s.
        if (BuyNoAds == 0)
        {

            Sequence Btn_NoAds_Sequence = DOTween.Sequence();
            Btn_NoAds_Sequence.PrependInterval(0.2f);
            Btn_NoAds_Sequence.Append(Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(716f, 0.2f));
            Btn_NoAds_Sequence.Append(Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(1400f, 0.2f));

            Sequence Btn_Restore_Sequence = DOTween.Sequence();
            Btn_Restore_Sequence.PrependInterval(0.4f);
            Btn_Restore_Sequence.Append(Btn_Restore.GetComponent<RectTransform>().DOAnchorPosY(716f, 0.2f));
            Btn_Restore_Sequence.Append(Btn_Restore.GetComponent<RectTransform>().DOAnchorPosY(1400f, 0.2f));
        }

        else if (BuyNoAds == 1)
        {
            //구매 되어있을 시 ReStore숨기기.

            Sequence Btn_NoAds_Sequence = DOTween.Sequence();
            Btn_NoAds_Sequence.PrependInterval(0.2f);
            Btn_NoAds_Sequence.Append(Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(900f, 0.2f));
            Btn_NoAds_Sequence.Append(Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(1400f, 0.2f));

            Sequence Btn_Restore_Sequence = DOTween.Sequence();
            Btn_Restore_Sequence.PrependInterval(0.4f);
            Btn_Restore_Sequence.Append(Btn_Restore.GetComponent<RectTransform>().DOAnchorPosY(900f, 0.2f));
            Btn_Restore_Sequence.Append(Btn_Restore.GetComponent<RectTransform>().DOAnchorPosY(1400f, 0.2f));
        }

        // Both coroutines run on timers counted from this call, not on tween callbacks, so
        // changing the tween durations above does not move them.
        StartCoroutine(ImgGetBallDelayAnim());
        StartCoroutine(StartGame());
    }


    IEnumerator ImgGetBallDelayAnim()
    {
        // At 0.8 s the Facebook button's sequence (0.2 + 0.3 + 0.3 s) has just ended, so the
        // button is hidden and the tap prompt is turned 180 degrees about the vertical axis.
        yield return new WaitForSeconds(0.8f);
        Btn_FaceBook.SetActive(false);
        Img_TapToStart.GetComponent<RectTransform>().eulerAngles = new Vector3(0, 180f, 0);
    }

    IEnumerator StartGame()
    {
        // 1.3 s is past the longest exit tween, the 1 s tap-prompt fade, so the background is
        // hidden and play begins only once every sequence has ended.
        yield return new WaitForSeconds(1.3f);
        Panel_StartBack.SetActive(false);
        Player.GetComponent<BallControl2>().GameStart();
    }

    IEnumerator FaceBookMotion()
    {
        yield return new WaitForSeconds(1.9f);

        Sequence Btn_FaceBook_Sequence2 = DOTween.Sequence();
        Btn_FaceBook_Sequence2.PrependInterval(0.5f);
        Btn_FaceBook_Sequence2.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-670f, 0.2f));
        Btn_FaceBook_Sequence2.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-810f, 0.2f));
        Btn_FaceBook_Sequence2.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-755f, 0.2f));
        Btn_FaceBook_Sequence2.Append(Btn_FaceBook.GetComponent<RectTransform>().DOAnchorPosY(-775f, 0.2f));
        Btn_FaceBook_Sequence2.SetLoops(1000);
    }
}
