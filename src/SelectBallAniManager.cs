/*
 * Animates the ball-select screen in on load and out before starting the game scene. Start reads
 * the "BuyNoAds" flag, moves the Back and Restore buttons if it is set, and plays staggered entry
 * tweens for the camera, text, and buttons. StartOut plays the matching exit tweens, waits for
 * them, then loads "Gonaldo_GameScene". All the tweens start as soon as they are built and run in
 * parallel, with PrependInterval staggering them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class SelectBallAniManager : MonoBehaviour
{

    public GameObject Camera;

    public GameObject BallName;

    public GameObject BallClass;

    public GameObject checkBtn;

    public GameObject BackBtn;
    public GameObject RestoreBtn;

    public GameObject InAppBtn;

    /// <summary>
    /// Filled from ObscuredPrefs in Start; only the value 1 changes the layout.
    /// </summary>
    public int BuyNoAds;

    // Use this for initialization
    void Start()
    {

        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds");

        if (BuyNoAds == 1)
        {
            // anchoredPosition is two-dimensional, so the z values are dropped; the entry tweens
            // in StartIn then slide X to -474 and 468, which leaves Y 906 and the starting X as
            // the lasting effect.
            BackBtn.GetComponent<RectTransform>().anchoredPosition = new Vector3(-782,906,-33);
            RestoreBtn.GetComponent<RectTransform>().anchoredPosition = new Vector3(901, 906, 0);
        }

        StartIn();


    }

    void StartIn()
    {
        Sequence Sequence1 = DOTween.Sequence();

       
        // The camera dips to -1.5, overshoots to 0.3, settles back through -0.41 and lands at 0
        // over 1.0 s, with x and z held fixed.
        Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, -1.5f, 84.11f), 0.4f));
        Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, 0.3f, 84.11f), 0.2f));
        Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, -0.41f, 84.11f), 0.2f));
        Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, 0.0f, 84.11f), 0.2f));

        Sequence Sequence2 = DOTween.Sequence();

        Sequence2.PrependInterval(0.5f);
        // BallName, BallClass and checkBtn each stretch to 1.5 width and return over 0.5 s,
        // starting at 0.5, 0.7 and 0.9 s so they pop in one after another.
        Sequence2.Append(BallName.GetComponent<RectTransform>().DOScale(new Vector3(1.5f, 1, 1), 0.2f));
        Sequence2.Append(BallName.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.3f));

        Sequence Sequence3 = DOTween.Sequence();

        Sequence3.PrependInterval(0.7f);
        Sequence3.Append(BallClass.GetComponent<RectTransform>().DOScale(new Vector3(1.5f, 1, 1), 0.2f));
        Sequence3.Append(BallClass.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.3f));

        Sequence Sequence4 = DOTween.Sequence();

        Sequence4.PrependInterval(0.9f);
        Sequence4.Append(checkBtn.GetComponent<RectTransform>().DOScale(new Vector3(1.5f, 1, 1), 0.2f));
        Sequence4.Append(checkBtn.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.3f));

        Sequence Sequence5 = DOTween.Sequence();

        Sequence5.PrependInterval(1f);
        // Back slides past its rest spot to -448 and eases back to -474 starting at 1.0 s; Restore
        // does the same at 1.2 s, moving to 408 and then 468.
        Sequence5.Append(BackBtn.GetComponent<RectTransform>().DOAnchorPosX(-448, 0.5f));
        Sequence5.Append(BackBtn.GetComponent<RectTransform>().DOAnchorPosX(-474, 0.5f));

        Sequence Sequence6 = DOTween.Sequence();

        Sequence6.PrependInterval(1.2f);
        Sequence6.Append(RestoreBtn.GetComponent<RectTransform>().DOAnchorPosX(408, 0.5f));
        Sequence6.Append(RestoreBtn.GetComponent<RectTransform>().DOAnchorPosX(468, 0.5f));
    }

    /// <summary>
    /// Runs in a coroutine so the scene load can wait for the exit tweens.
    /// </summary>
    public void StartOut()
    {
        StartCoroutine(GoGamecene());
    }

    IEnumerator GoGamecene()
    {
       

        Sequence BackBtn_Sequence1 = DOTween.Sequence(); 
        BackBtn_Sequence1.Append(BackBtn.GetComponent<RectTransform>().DOAnchorPosX(-1000, 0.5f));

        Sequence RestoreBtn_Sequence1 = DOTween.Sequence();

        RestoreBtn_Sequence1.PrependInterval(0.1f);
        RestoreBtn_Sequence1.Append(RestoreBtn.GetComponent<RectTransform>().DOAnchorPosX(1000, 0.5f));


        Sequence checkBtn_Sequence1 = DOTween.Sequence();

        // Each element first moves a short way, then leaves to -1300 below the screen; the buttons
        // leave on both sides by moving X to -1000 and 1000.
        checkBtn_Sequence1.Append(checkBtn.GetComponent<RectTransform>().DOAnchorPosY(-500, 0.3f));
        checkBtn_Sequence1.Append(checkBtn.GetComponent<RectTransform>().DOAnchorPosY(-1300, 0.3f));


        Sequence InAppBtn_Sequence1 = DOTween.Sequence();

        InAppBtn_Sequence1.Append(InAppBtn.GetComponent<RectTransform>().DOAnchorPosY(-500, 0.3f));
        InAppBtn_Sequence1.Append(InAppBtn.GetComponent<RectTransform>().DOAnchorPosY(-1300, 0.3f));

        Sequence BallClass_Sequence1 = DOTween.Sequence();

        BallClass_Sequence1.PrependInterval(0.15f);
        BallClass_Sequence1.Append(BallClass.GetComponent<RectTransform>().DOAnchorPosY(-175, 0.3f));
        BallClass_Sequence1.Append(BallClass.GetComponent<RectTransform>().DOAnchorPosY(-1300, 0.5f));

        Sequence BallName_Sequence1 = DOTween.Sequence();

        BallName_Sequence1.PrependInterval(0.3f);
        BallName_Sequence1.Append(BallName.GetComponent<RectTransform>().DOAnchorPosY(-120, 0.3f));
        BallName_Sequence1.Append(BallName.GetComponent<RectTransform>().DOAnchorPosY(-1300, 0.5f));

        Sequence Camera_Sequence1 = DOTween.Sequence();
        Camera_Sequence1.PrependInterval(0.3f);
        Camera_Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, -0.5f, 84.11f), 0.3f));
        Camera_Sequence1.Append(Camera.transform.DOMove(new Vector3(23.44f, 10f, 84.11f), 0.5f));

        

        // The longest exit sequences, BallName and the camera, take 0.3 + 0.3 + 0.5 = 1.1 s, so
        // 1.3 s lets every tween finish before the scene changes.
        yield return new WaitForSeconds(1.3f);

        SceneManager.LoadScene("Gonaldo_GameScene");
    }

}
