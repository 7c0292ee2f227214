/*
 * Runs a ball-draw scene. A click on a card tagged Card1, Card2 or Card3 makes the goblin kick and
 * launches the ball with a force whose sideways part depends on the card, and after a delay this
 * camera-bearing object glides toward the card. GetBallStart then takes a snapshot of ownership
 * from each BallInfo, draws a weighted random ball from 1 to 26, records it in ObscuredPrefs,
 * updates the owned count and achievements, and pops the ball model and its texts in with DOTween.
 * CheckBtn stores the drawn ball as the selected one and loads the main game scene. Ball numbers
 * index Balls and BallBuyCheck directly, so both need at least 27 entries.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using System.Collections.Generic;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class KickBall : MonoBehaviour {

    public GameObject BackBtn; // back btn
    bool GetBallCheck;  // Get ball check
    int RandomBall; // ball number
    /// <summary>
    /// Indexed by ball number 1 to 26; GetBall never draws index 0, but the slot still exists.
    /// </summary>
    public GameObject [] Balls; // balls objects
    /// <summary>
    /// Filled by GetBallStart from each ball's BallInfo.BuyCheck before the draw, so it still shows
    /// ownership from before the drawn ball was recorded.
    /// </summary>
    public int[] BallBuyCheck; // get ball data
    public Text Text_BallName, Text_BallClass; // ball name and class
    public GameObject Btn_CheckBtn, KickBallParticle; // End btn object
    public Transform startMarker; // ball start pos
    public Transform endMarker; // ball end pos
    public float speed = 1.0F; // ball speed
    private float startTime, journeyLength; // start time, journey length
    public GameObject BackPanel, Ball; // Background and ball objects
    public Rigidbody rb; // ball's rigidbody
    Camera camera; // camera object
    public GameObject KickGoblin, HitTarget; // goblin object and hit point
    private Vector3 offset; // offset from target
    private bool IsTargetHit = false;  // hit state
    private Vector3 LerpPos; // ball lerp value
    private Color alphaColor; // background color
    public GameObject Btn_Back; // back btn
    int ballNumber; // set ball number
    int RandomNum; // random ball number
    int BuyNoAds; // buy no-ads or not 
    int haveAllBall; // get all ball or not
    int numberOfHaveBall; // number of get ball
    int HaveBallNumber;
    private void Start () {
        HaveBallNumber = 0;

        // Counting starts at 1 before the owned flags are added, so with all 26 Have_Ball flags
        // set the total is 27.
        HaveBallNumber += 1;
        if (ObscuredPrefs.GetInt("Have_Ball_1") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_2") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_3") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_4") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_5") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_6") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_7") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_8") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_9") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_10") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_11") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_12") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_13") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_14") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_15") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_16") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_17") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_18") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_19") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_20") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_21") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_22") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_23") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_24") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_25") == 1)
        {
            HaveBallNumber += 1;
        }
        if (ObscuredPrefs.GetInt("Have_Ball_26") == 1)
        {
            HaveBallNumber += 1;
        }



        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds");
        // The owned total is read back from prefs rather than recounted from the Have_Ball flags,
        // so PlusBallProcess builds on the stored number.
        numberOfHaveBall = ObscuredPrefs.GetInt("NumberOfHaveBall");
        haveAllBall = ObscuredPrefs.GetInt("HaveAllBall", 0);      
        // The back button sits at y 790 when BuyNoAds is 0 and at y 903 when it is 1; any other
        // value leaves its scene position as placed.
        if (BuyNoAds == 0) {
            BackBtn.GetComponent<RectTransform>().anchoredPosition = new Vector3(-461.0f, 790.0f, 0.0f);
        } else if (BuyNoAds == 1) {
            BackBtn.GetComponent<RectTransform>().anchoredPosition = new Vector3(-461.0f, 903.0f, 0.0f); 
        }     
        RandomNum = 1;
        GetBallCheck = true;
        // This is the fade target for Update: the panel's own starting color with alpha lowered to
        // 0.1.
        alphaColor = BackPanel.GetComponent<Renderer>().material.color;
        
        alphaColor.a = 0.1f;
        rb = Ball.GetComponent<Rigidbody>();
        // Caps the ball's spin at 10 rad/s, above Unity's default of 7.
        rb.maxAngularVelocity = 10.0f;
        // The camera is on this same GameObject, so the glide in Update moves the view itself.
        camera = gameObject.GetComponent<Camera>();

    }
	
    // Update is called once per frame
	void Update () {
        // Lerping with t = Time.deltaTime each frame closes a fixed share of the remaining gap,
        // about 1.7% at 60 fps, so the color eases toward the target alpha without overshooting.
        BackPanel.GetComponent<MeshRenderer>().material.color = Color.Lerp(BackPanel.GetComponent<MeshRenderer>().material.color, alphaColor, 1.0f * Time.deltaTime);


        if (IsTargetHit == true) {
            // Distance moved = time * speed.
            if (endMarker == null)
                return;
            // startTime is set at the click, but IsTargetHit turns true only 1.5 s later, so the
            // first fraction is already 1.5 × speed / journeyLength, which is 0.15 for speed 1 and
            // a 10-unit journey. startMarker is this object's own transform, so each frame
            // interpolates from the current position, not a fixed start, and the object eases in.
            // Once the fraction reaches 1, Lerp's clamp holds it at the card's x − 15, y + 2 and z
            // − 0.02.
            float distCovered = (Time.time - startTime) * speed;

            // Fraction of journey completed = current distance divided by total distance.
            float fracJourney = distCovered / journeyLength;
            // Set our position as a fraction of the distance between the markers.
            transform.position = Vector3.Lerp(startMarker.position, new Vector3(endMarker.position.x - 15.0f, endMarker.position.y + 2.0f, endMarker.position.z - 0.02f), fracJourney);
        }

        // A card click hides Btn_Back, so only the first click starts a kick.
        if (Input.GetMouseButtonDown(0) && Btn_Back.activeSelf)
        {
            // Physics.Raycast reports the nearest collider under the pointer, and only its tag
            // picks a kick. A click on anything else leaves Btn_Back visible, so a later click can
            // still start a kick.
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                // Card1, Card2 and Card3 run the same steps and differ only in the kick coroutine:
                // left, center or right.
                if (hit.transform.CompareTag("Card1"))
                {
                    Btn_Back.SetActive(false);
                    KickGoblin.GetComponent<KickGoblin>().Kick();
                    KickGoblin.GetComponent<KickGoblin>().KickMove();
                    StartCoroutine(KickLeft());
                    // HitTarget is kept for PlusBallProcess, which places the drawn ball beside
                    // this card.
                    HitTarget = hit.transform.gameObject;
                    offset = transform.position - new Vector3(HitTarget.transform.position.x, HitTarget.transform.position.y, HitTarget.transform.position.z);


                    startTime = Time.time;
                    startMarker = transform;
                    // journeyLength is measured once, from the object's position at the click to
                    // the card's center, and stays fixed while the object moves.
                    endMarker = HitTarget.transform;
                    journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
                    // The glide starts 1.5 s after the click, half a second after the kick
                    // coroutine applies its force at 1 s.
                    StartCoroutine(MoveStart());
                }
                else if (hit.transform.CompareTag("Card2"))
                {
                    Btn_Back.SetActive(false);
                    KickGoblin.GetComponent<KickGoblin>().Kick();
                    KickGoblin.GetComponent<KickGoblin>().KickMove();
                    // Same steps as Card1, but this kick has no sideways force.
                    StartCoroutine(KickCenter());
                    HitTarget = hit.transform.gameObject;
                    offset = transform.position - new Vector3(HitTarget.transform.position.x, HitTarget.transform.position.y, HitTarget.transform.position.z);

                    startTime = Time.time;
                    startMarker = transform;
                    endMarker = HitTarget.transform;
                    journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
                    StartCoroutine(MoveStart());
                }
                else if (hit.transform.CompareTag("Card3"))
                {
                    Btn_Back.SetActive(false);
                    KickGoblin.GetComponent<KickGoblin>().Kick();
                    KickGoblin.GetComponent<KickGoblin>().KickMove();
                    StartCoroutine(KickRight());
                    HitTarget = hit.transform.gameObject;
                    offset = transform.position - new Vector3(HitTarget.transform.position.x, HitTarget.transform.position.y, HitTarget.transform.position.z);


                    startTime = Time.time;
                    startMarker = transform;
                    endMarker = HitTarget.transform;
                    journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
                    StartCoroutine(MoveStart());
                }
            }
        }
    }

    public void MoveBall() {
        // With the default ForceMode.Force, this call pushes 500 × (90, 30, 10) = (45000, 15000,
        // 5000).
        rb.AddForce(new Vector3(90.0f, 30.0f, 10.0f) * 500.0f); // ball speed
    }

    // ball move
    IEnumerator KickLeft() {
        // After a 1 s wait the sound, particle burst and force fire together. The three kicks
        // share the forward and upward parts (90, 50) × 600 and differ only in z: +30, 0 or −20.
        // KickLeft therefore pushes (54000, 30000, 18000).
        yield return new WaitForSeconds(1.0f);
        AudioManager.Instance().PlayKickSound();
        Instantiate(KickBallParticle, Ball.transform.position, transform.rotation);
        rb.AddForce(new Vector3(90.0f, 50.0f, 30.0f ) * 600.0f); // ball speed and height
    }

    IEnumerator KickCenter() {
        yield return new WaitForSeconds(1.0f);
        AudioManager.Instance().PlayKickSound();
        Instantiate(KickBallParticle, Ball.transform.position, transform.rotation);
        rb.AddForce(new Vector3(90.0f, 50.0f, 0.0f) * 600.0f); // ball speed and height
    }

    IEnumerator KickRight() {
        yield return new WaitForSeconds(1.0f);
        AudioManager.Instance().PlayKickSound();
        Instantiate(KickBallParticle, Ball.transform.position, transform.rotation);
        rb.AddForce(new Vector3(90.0f, 50.0f, -20.0f) * 600.0f); // ball speed and height
    }

    // check Goblin's hitpoint
    IEnumerator MoveStart() {
        yield return new WaitForSeconds(1.5f);
        // From here Update drives the glide toward endMarker every frame; nothing in this class
        // sets the flag back to false.
        IsTargetHit = true;
    }

    // get ball start
    public void GetBallStart() {

        // Copies each ball's BuyCheck into the same index, so BallBuyCheck must be at least as
        // long as Balls. The copy has to happen before GetBall, because PlusBallProcess uses it to
        // tell a new ball from a repeat.
        for (int i = 0; i < Balls.Length; i++) {
            BallBuyCheck[i] = Balls[i].GetComponent<BallInfo>().BuyCheck;

        }
        StartCoroutine(GetBall());
    }

    IEnumerator GetBall() {
        yield return new WaitForSeconds(0.2f);

        AudioManager.Instance().PlayGotcha_ball();
        // Random.Range with int bounds excludes 240, so the roll is 0 to 239. Most balls get a
        // 10-value band (10 in 240). Balls 12, 17 and 25 get 13, ball 21 gets 12, ball 22 gets 3,
        // and balls 13, 18 and 26 get 2 each. For example, a roll of 124 falls in 123–124 and
        // yields ball 13.
        RandomNum = UnityEngine.Random.Range(0, 240);
        if (RandomNum >= 0 && RandomNum < 10)
        {
            RandomBall = 1;
        }
        else if (RandomNum >= 10 && RandomNum < 20)
        {
            RandomBall = 2;
        }
        else if (RandomNum >= 20 && RandomNum < 30)
        {
            RandomBall = 3;
        }
        else if (RandomNum >= 30 && RandomNum < 40)
        {
            RandomBall = 4;
        }
        else if (RandomNum >= 40 && RandomNum < 50)
        {
            RandomBall = 5;
        }
        else if (RandomNum >= 50 && RandomNum < 60)
        {
            RandomBall = 6;
        }
        else if (RandomNum >= 60 && RandomNum < 70)
        {
            RandomBall = 7;
        }
        else if (RandomNum >= 70 && RandomNum < 80)
        {
            RandomBall = 8;
        }
        else if (RandomNum >= 80 && RandomNum < 90)
        {
            RandomBall = 9;
        }
        else if (RandomNum >= 90 && RandomNum < 100)
        {
            RandomBall = 10;
        }
        else if (RandomNum >= 100 && RandomNum < 110)
        {
            RandomBall = 11;
        }
        else if (RandomNum >= 110 && RandomNum < 123)
        {
            RandomBall = 12;
        }
        else if (RandomNum >= 123 && RandomNum < 125)
        {
            RandomBall = 13;
        }
        else if (RandomNum >= 125 && RandomNum < 135)
        {
            RandomBall = 14;
        }
        else if (RandomNum >= 135 && RandomNum < 145)
        {
            RandomBall = 15;
        }
        else if (RandomNum >= 145 && RandomNum < 155)
        {
            RandomBall = 16;
        }
        else if (RandomNum >= 155 && RandomNum < 168)
        {
            RandomBall = 17;
        }
        else if (RandomNum >= 168 && RandomNum < 170)
        {
            RandomBall = 18;
        }
        else if (RandomNum >= 170 && RandomNum < 180)
        {
            RandomBall = 19;
        }
        else if (RandomNum >= 180 && RandomNum < 190)
        {
            RandomBall = 20;
        }
        else if (RandomNum >= 190 && RandomNum < 202)
        {
            RandomBall = 21;
        }
        else if (RandomNum >= 202 && RandomNum < 205)
        {
            RandomBall = 22;
        }
        else if (RandomNum >= 205 && RandomNum < 215)
        {
            RandomBall = 23;
        }
        else if (RandomNum >= 215 && RandomNum < 225)
        {
            RandomBall = 24;
        }
        else if (RandomNum >= 225 && RandomNum < 238)
        {
            RandomBall = 25;
        }
        else if (RandomNum >= 238 && RandomNum < 240)
        {
            RandomBall = 26;
        }
        else {
            RandomBall = 24;
        }
        if (BallBuyCheck[RandomBall] == 1) {
           GetBallCheck = true;


        }
        // ballNumber carries the draw into PlusBallProcess and later into CheckBtn.
        ballNumber = RandomBall;
        Debug.Log("GetBall" + RandomBall);
        StartCoroutine(PlusBallProcess());

    }

    IEnumerator PlusBallProcess() {


        // Ball total num = 26
        if (ballNumber == 0) {



        }
        else if (ballNumber == 1)
        {
            // Each branch marks ball n as owned under Have_Ball_n. A repeat draw rewrites the same
            // 1, and ballNumber 0 writes nothing.
            ObscuredPrefs.SetInt("Have_Ball_1", 1);
        }
        else if (ballNumber == 2)
        {
            ObscuredPrefs.SetInt("Have_Ball_2", 1);
        }
        else if (ballNumber == 3)
        {
            ObscuredPrefs.SetInt("Have_Ball_3", 1);
        }
        else if (ballNumber == 4)
        {
            ObscuredPrefs.SetInt("Have_Ball_4", 1);
        }
        else if (ballNumber == 5)
        {
            ObscuredPrefs.SetInt("Have_Ball_5", 1);
        }
        else if (ballNumber == 6)
        {
            ObscuredPrefs.SetInt("Have_Ball_6", 1);
        }
        else if (ballNumber == 7)
        {
            ObscuredPrefs.SetInt("Have_Ball_7", 1);
        }
        else if (ballNumber == 8)
        {
            ObscuredPrefs.SetInt("Have_Ball_8", 1);
        }
        else if (ballNumber == 9)
        {
            ObscuredPrefs.SetInt("Have_Ball_9", 1);
        }
        else if (ballNumber == 10)
        {
            ObscuredPrefs.SetInt("Have_Ball_10", 1);
        }
        else if (ballNumber == 11)
        {
            ObscuredPrefs.SetInt("Have_Ball_11", 1);
        }
        else if (ballNumber == 12)
        {
            ObscuredPrefs.SetInt("Have_Ball_12", 1);
        }
        else if (ballNumber == 13)
        {
            ObscuredPrefs.SetInt("Have_Ball_13", 1);
        }
        else if (ballNumber == 14)
        {
            ObscuredPrefs.SetInt("Have_Ball_14", 1);
        }
        else if (ballNumber == 15)
        {
            ObscuredPrefs.SetInt("Have_Ball_15", 1);
        }
        else if (ballNumber == 16)
        {
            ObscuredPrefs.SetInt("Have_Ball_16", 1);
        }
        else if (ballNumber == 17)
        {
            ObscuredPrefs.SetInt("Have_Ball_17", 1);
        }
        else if (ballNumber == 18)
        {
            ObscuredPrefs.SetInt("Have_Ball_18", 1);
        }
        else if (ballNumber == 19)
        {
            ObscuredPrefs.SetInt("Have_Ball_19", 1);
        }
        else if (ballNumber == 20)
        {
            ObscuredPrefs.SetInt("Have_Ball_20", 1);
        }
        else if (ballNumber == 21)
        {
            ObscuredPrefs.SetInt("Have_Ball_21", 1);
        }
        else if (ballNumber == 22)
        {
            ObscuredPrefs.SetInt("Have_Ball_22", 1);
        }
        else if (ballNumber == 23)
        {
            ObscuredPrefs.SetInt("Have_Ball_23", 1);
        }
        else if (ballNumber == 24)
        {
            ObscuredPrefs.SetInt("Have_Ball_24", 1);
        }
        else if (ballNumber == 25)
        {
            ObscuredPrefs.SetInt("Have_Ball_25", 1);
        }
        else if (ballNumber == 26)
        {
            ObscuredPrefs.SetInt("Have_Ball_26", 1);
        }


        // Only a ball not owned before the win adds to the count.
        if (BallBuyCheck[ballNumber] == 0)
            numberOfHaveBall = numberOfHaveBall + 1;
        // The count is saved whether or not it changed; after a repeat ball the stored value stays
        // the same.
        ObscuredPrefs.SetInt("NumberOfHaveBall", numberOfHaveBall);

        // Exact equality fires each achievement on a win at that count; a count already past 5, 10
        // or 26 never triggers it again.
        if (numberOfHaveBall == 5)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get5Balls");
        }
        if (numberOfHaveBall == 10)
        {
            ThirdPartyManager.Instance.UpdateAchievement("Get10Balls");
        }
        if (numberOfHaveBall == 26)
        {
            ThirdPartyManager.Instance.UpdateAchievement("GetAllBalls");
            // Reaching 26 also sets HaveAllBall, which Start reads back into haveAllBall.
            ObscuredPrefs.SetInt("HaveAllBall", 1);
        }


        // Needs HitTarget from an earlier card click. The ball model is placed at the card's x − 5
        // and 0.8 above it, turned −90° about y.
        Balls[ballNumber].transform.position = new Vector3(HitTarget.transform.position.x - 5.0f, HitTarget.transform.position.y + 0.8f, HitTarget.transform.position.z);
        Balls[ballNumber].transform.eulerAngles = new Vector3(0, -90.0f, 0);
        Sequence Ball_Sequence1 = DOTween.Sequence();
        // The scale punches 1.4 → 0.7 → 1 over 0.6 s. The 0.3 s waits between stages are shorter
        // than each sequence, so the ball, name, class and button animations overlap.
        Ball_Sequence1.Append(Balls[ballNumber].GetComponent<Transform>().DOScale(new Vector3(1.4f, 1.4f, 1.4f), 0.2f));
        Ball_Sequence1.Append(Balls[ballNumber].GetComponent<Transform>().DOScale(new Vector3(0.7f, 0.7f, 0.7f), 0.2f));
        Ball_Sequence1.Append(Balls[ballNumber].GetComponent<Transform>().DOScale(new Vector3(1f, 1f, 1f), 0.2f));

        yield return new WaitForSeconds(0.3f);
        Sequence BallName_Sequence1 = DOTween.Sequence();
        // The text comes from the drawn ball's BallInfo. DOScaleX stretches only the horizontal
        // scale, 1.5 → 0.8 → 1 over 0.8 s.
        Text_BallName.text = Balls[ballNumber].GetComponent<BallInfo>().BallName;
        BallName_Sequence1.Append(Text_BallName.GetComponent<RectTransform>().DOScaleX(1.5f, 0.3f));
        BallName_Sequence1.Append(Text_BallName.GetComponent<RectTransform>().DOScaleX(0.8f, 0.2f));
        BallName_Sequence1.Append(Text_BallName.GetComponent<RectTransform>().DOScaleX(1f, 0.3f));

        yield return new WaitForSeconds(0.3f);
        Sequence Text_BallClass_Sequence1 = DOTween.Sequence();
        Text_BallClass.text = Balls[ballNumber].GetComponent<BallInfo>().BallClass;
        // The class is compared as an exact, case-sensitive string. UNIQUE gets a fixed RGB color,
        // LEGENDARY turns red and reports an achievement, and any other class keeps the text's
        // current color.
        if (Text_BallClass.text == "UNIQUE")
        {
            Text_BallClass.color = new Color(1f, 127f / 255f, 0f, 1f);
        }
        else if (Text_BallClass.text == "LEGENDARY")
        {
            Text_BallClass.color = Color.red;
            ThirdPartyManager.Instance.UpdateAchievement("GetLegendaryBall");
        }
       
        Text_BallClass_Sequence1.Append(Text_BallClass.GetComponent<RectTransform>().DOScaleX(1.5f, 0.3f));
        Text_BallClass_Sequence1.Append(Text_BallClass.GetComponent<RectTransform>().DOScaleX(0.8f, 0.2f));
        Text_BallClass_Sequence1.Append(Text_BallClass.GetComponent<RectTransform>().DOScaleX(1f, 0.3f));
        
        yield return new WaitForSeconds(0.3f);
        Sequence Btn_CheckBtn_Sequence1 = DOTween.Sequence();
        // The check button gets the same stretch, starting about 1.1 s after GetBallStart: the 0.2
        // s draw delay plus three 0.3 s waits.
        Btn_CheckBtn_Sequence1.Append(Btn_CheckBtn.GetComponent<RectTransform>().DOScaleX(1.5f, 0.3f));
        Btn_CheckBtn_Sequence1.Append(Btn_CheckBtn.GetComponent<RectTransform>().DOScaleX(0.8f, 0.2f));
        Btn_CheckBtn_Sequence1.Append(Btn_CheckBtn.GetComponent<RectTransform>().DOScaleX(1f, 0.3f));
    }

    public void CheckBtn() {
        // If no draw has happened, ballNumber is still 0, and 0 is stored as the selected ball.
        ObscuredPrefs.SetInt("CurrentSelectedBall", ballNumber);
        ObscuredPrefs.SetInt("CheckRestartBtn", 0);

        // Load main game scene
        SceneManager.LoadScene("Gonaldo_GameScene");
    }
}
