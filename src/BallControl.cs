/*
 * Runs a forward-moving kick game on one ball. It reads kick input, applies physics forces, drains
 * and refills a life slider, counts distance as score, and builds the course ahead of the ball
 * from the object pool. Each Update compares the ball's z with running create positions for floor,
 * walls, barriers or coin trails, and tiles. Each spawn method then moves its own position further
 * ahead, so the course stays in front of the ball. Trigger and collision handlers react to coins,
 * fever items, barriers and life balls, and a fever pickup starts a timed chain of coroutines that
 * later ends the protection. Game over comes either from the life slider reaching zero, which
 * saves the best score and animates the result panel, or from the ball leaving the ±22 x bounds,
 * which reloads the scene after two seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Expects a Rigidbody on the same object, fetched in Start, and an ObjectPool whose objects are
/// pulled and pushed by prefab name.
/// </summary>
public class BallControl : MonoBehaviour
{


    /// <summary>
    /// Land1 to Land8 are read only for their names, which CreateWall passes to the pool to get
    /// side-wall pieces.
    /// </summary>
    public GameObject Land1;

    public GameObject Land2;

    public GameObject Land3;

    public GameObject Land4;

    public GameObject Land5;

    public GameObject Land6;

    public GameObject Land7;

    public GameObject Land8;

    /// <summary>
    /// Activated and slid to anchored y 200 when the life slider empties.
    /// </summary>
    public GameObject GameOverPanel;

    /// <summary>
    /// Loaded from PlayerPrefs in Start. Update writes it back when a life-based game over beats
    /// it, and GameOverAction shows it.
    /// </summary>
    private int BestScore;

    /// <summary>
    /// Cached from the Camera object in Start.
    /// </summary>
    private CameraMove CsCameraMove;

    /// <summary>
    /// Cached in Start so the kick and release methods can tween the foot buttons without a lookup
    /// each time.
    /// </summary>
    private RectTransform RightRectTransform;

    private RectTransform LeftRectTransform;

    public GameObject GonaldoTxt;

    /// <summary>
    /// Filled with the final score and slid into view by GameOverAction, together with
    /// BestScoreTxt.
    /// </summary>
    public Text Result_ScoreTxt;

    public Text BestScoreTxt;

    public GameObject HomeBtn;

    public GameObject LeaderBoartBtn;

    public GameObject RestartBtn;

    public GameObject LeftSmog;

    public GameObject RightSmog;

    private float ComboColor;

    public GameObject FeverText;

    public GameObject GreenFireWorkParticle;

    public Text ComboText;

    private int Combo;

    /// <summary>
    /// Pool key for coin pickups, used by CreateCoin and by some CreateBarrier bands.
    /// </summary>
    public GameObject CoinObj;

    private float Coin_Xpos;

    /// <summary>
    /// Running coin total. It is loaded from PlayerPrefs in Start and saved again on every pickup
    /// in OnTriggerEnter.
    /// </summary>
    public int Coin;

    public Text CoinText;

    /// <summary>
    /// Holds the latest sine result while CreateCoin lays a trail. It is reset to zero at the start
    /// of each trail.
    /// </summary>
    private float value;

    /// <summary>
    /// Pool key for keeper barriers, which are often placed at a random x with a yaw computed from
    /// that x.
    /// </summary>
    public GameObject KeeperGoblinObj;

    public GameObject StandGoblinObj;

    /// <summary>
    /// Shown while fever protection lasts and hidden by NoDamageOFF.
    /// </summary>
    public GameObject FlowerBall;

    /// <summary>
    /// LeftFoot and RightFoot are UI elements. A kick tweens them up and inward, and a release
    /// tweens them back to anchored 0,0.
    /// </summary>
    public GameObject LeftFoot;

    public GameObject RightFoot;

    public Text KickTxt;

    /// <summary>
    /// True while the ball is farther ahead of the camera than MaxSpeed. Kicks then lose their
    /// forward push and get weaker.
    /// </summary>
    private bool CheckDist;

    /// <summary>
    /// Recomputed every Update as ball z minus camera z.
    /// </summary>
    public float CameraDist;

    public GameObject Camera;

    /// <summary>
    /// Starts at the PlayerPrefs value stored under "KickForce".
    /// </summary>
    public Slider ForceSlider;

    public Text ForceText;

    /// <summary>
    /// Acts as the life bar: Update drains it, kicks and life balls refill it, unprotected barrier
    /// hits cut it, and zero ends the run. A UI Slider clamps its value between min and max, so
    /// refills stop at LifeMaxValue and drains stop at 0.
    /// </summary>
    public Slider LifeSlider;

    public float LifeMaxValue;

    /// <summary>
    /// Amount added to the life slider on every kick while the game is running.
    /// </summary>
    public float PlusLife;

    /// <summary>
    /// Amount drained from the life slider each Update frame while not paused. An unprotected
    /// barrier hit costs 30 times this amount.
    /// </summary>
    public float MinusLife;

    /// <summary>
    /// Starts at the PlayerPrefs value stored under "MaxSpeed".
    /// </summary>
    public Slider MaxForceSlider;

    public Text MaxSpeedText;

    private int Life;

    public GameObject SpotLight;

    public Text ScoreTxt;

    public int Score;

    /// <summary>
    /// Ball z at the last score increase. Score rises once the ball passes 10 units beyond it.
    /// </summary>
    private float SaveZ;

    public float ZVelocity;

    /// <summary>
    /// x, y and z form the kick direction before it is scaled by KickForce. KickRight negates x to
    /// mirror the kick.
    /// </summary>
    public float x;

    public float y;

    public float z;

    public float KickForce;

    /// <summary>
    /// Used as a distance limit, not a velocity. It is compared with CameraDist to set CheckDist.
    /// </summary>
    public float MaxSpeed;

    public Rigidbody rb;

    /// <summary>
    /// Shown when the ball leaves the x bounds.
    /// </summary>
    public GameObject GameOverTxt;

    /// <summary>
    /// Angle accumulator for the coin-trail sine. It goes up by 0.02 per coin and resets for each
    /// trail.
    /// </summary>
    private float ChangeDirection;

    /// <summary>
    /// Set by either game-over path. It blocks kicks and stops the life-based game-over block from
    /// running again.
    /// </summary>
    public bool CheckGameOver;

    public GameObject WallObj;

    /// <summary>
    /// Z of the last wall pair placed. CreateWall adds WallCreateTerm to it before each pair.
    /// </summary>
    public float WallCreatePosition;

    public float WallCreateTerm;

    public GameObject FloorObj;

    /// <summary>
    /// Z of the last floor piece. CreateFloor adds FloorCreateTerm to it before placing the next
    /// piece.
    /// </summary>
    public float FloorCreatePosition;

    public float FloorCreateTerm;

    public GameObject FeverItem;

    /// <summary>
    /// Set true on a fever pickup and false five seconds later by FeverOff.
    /// </summary>
    private bool FeverOn;

    /// <summary>
    /// When true, the next barrier trigger lays a coin trail instead of a barrier row. The fever
    /// pickup sets it and CreateCoin clears it.
    /// </summary>
    private bool IsCreateCoin;

    /// <summary>
    /// Extra z distance added to BarrierCreatePosition after a coin trail, so barrier rows resume
    /// beyond it.
    /// </summary>
    public float CoinTerm;

    /// <summary>
    /// While true, touching a barrier launches the barrier with no life loss, and CreateBarrier
    /// spawns no fever items.
    /// </summary>
    private bool NoDamage;

    public GameObject LifeBall;

    public GameObject Tile0;

    public GameObject Tile1;

    private bool ChangeTile;

    public GameObject RedParticle;

    public GameObject GreenParticle;

    /// <summary>
    /// Z spacing between barrier rows. Update sets it to 29 on every frame whose score matches a
    /// branch.
    /// </summary>
    public float BarrierTerm;

    /// <summary>
    /// Z of the next barrier row. Update triggers a row or a coin trail once the ball comes within
    /// 180 units of it.
    /// </summary>
    public float BarrierCreatePosition;

    /// <summary>
    /// Z spacing between consecutive tiles. CreateTile steps by this amount twenty times per call.
    /// </summary>
    public float TileTerm;

    /// <summary>
    /// Z of the last tile placed. Update calls CreateTile once the ball comes within 100 units of
    /// it.
    /// </summary>
    public float TileCreatePosition;

    /// <summary>
    /// Copied into the Rigidbody's angular velocity cap in Start.
    /// </summary>
    public float maxAngularVelocity;




    //Light
    public Light lt;
    /// <summary>
    /// Light intensity during day/night fades. It starts at 1.35 and moves by 0.01 per fading
    /// frame.
    /// </summary>
    float amplitude;
    /// <summary>
    /// Flipped by IsNightTrue or IsNightFalse three seconds after a fade starts. It decides which
    /// way the next fade runs.
    /// </summary>
    bool IsNight;
    /// <summary>
    /// Turned on when the score equals 250 or 500, and off once the fade passes its limit.
    /// </summary>
    bool ChangeLight;

    /// <summary>
    /// Within this class it only gates the per-frame life drain.
    /// </summary>
    bool pause;

    public Material material;

    public Texture SkyboxTexture;



    /// <summary>
    /// Restores saved values and sets up cached components and the full life bar. Update depends on
    /// every reference set here.
    /// </summary>
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run starts with best score,
        // coins and both slider values at 0.
        BestScore = PlayerPrefs.GetInt("BestScore");
        CsCameraMove = Camera.GetComponent<CameraMove>();
        RightRectTransform = RightFoot.GetComponent<RectTransform>();
        LeftRectTransform = LeftFoot.GetComponent<RectTransform>();
        FeverText.SetActive(false);
        Life = 3;
        rb = GetComponent<Rigidbody>();
        rb.maxAngularVelocity = maxAngularVelocity;
        // Sets the score baseline at the spawn point, so the first point comes after 10 units of
        // forward travel.
        SaveZ = this.transform.position.z;
        MaxForceSlider.value = PlayerPrefs.GetInt("MaxSpeed");
        ForceSlider.value = PlayerPrefs.GetInt("KickForce");
        Coin = PlayerPrefs.GetInt("Coin");
        CoinText.text = "" + Coin;
        LifeSlider.maxValue = LifeMaxValue;
        LifeSlider.value = LifeMaxValue;
        // Matches the daytime intensity at which the upward fade stops.
        amplitude = 1.35f;
    }

    /// <summary>
    /// Runs the light fade, game-over checks, life drain, camera distance check, course spawning,
    /// scoring, keyboard kicks and the out-of-bounds check, in that order, once per frame.
    /// </summary>
    void Update()
    {
        //LightContros
        if (ChangeLight)
        {
            // Fading down: starting from 1.35, the intensity drops 0.01 per frame and stops after
            // about fifty frames, once it falls just below 0.85.
            if (!IsNight)
            {
                if (lt.intensity >= 0.85f)
                {
                    amplitude = amplitude - 0.01f;
                    lt.intensity = amplitude;
                    // A coroutine starts on every fading frame. Each one sets IsNight after three
                    // seconds, and the guard inside means only the first one changes anything.
                    StartCoroutine(IsNightTrue());
                }
                else { 
                    ChangeLight = false;
                }
            }

            else if (IsNight)
            {
                // Fading up: the intensity rises 0.01 per frame until it passes 1.35, then
                // ChangeLight turns off.
                if (lt.intensity <= 1.35f)
                {
                    amplitude = amplitude + 0.01f;
                    lt.intensity = amplitude;
                    StartCoroutine(IsNightFalse());
                }
                else { 
                    ChangeLight = false;
                }
            }

        }

        // Score changes only once per 10 units of travel, so this condition holds for many frames
        // and keeps re-arming the fade.
        if (Score == 250)
            ChangeLight = true;

        if (Score == 500)
            ChangeLight = true;

        
        

        //GameOver을 체크한번만 하기위한 조건
        if (CheckGameOver == false)
        {
            // This check runs before this frame's drain, so a slider that reaches zero during the
            // drain ends the game on the next frame.
            if (LifeSlider.value <= 0)
            {
                if (Score > BestScore)
                {
                    // Only this game-over path saves the best score. Leaving the x bounds does not
                    // save it.
                    PlayerPrefs.SetInt("BestScore", Score);
                    BestScore = Score;
                }

                GameOverPanel.SetActive(true);
                // DOTween slides the panel to anchored y 200 over 0.9 seconds.
                GameOverPanel.gameObject.GetComponent<RectTransform>().DOAnchorPosY(200, 0.9f);
                CheckGameOver = true;
                StartCoroutine(GameOverAction());
            }
        }

        if (pause == false)
            LifeSlider.value = LifeSlider.value - MinusLife;

        //TermRandom
        if (Score <1000)
            BarrierTerm = 29;

        else if (Score > 1000 && Score < 3000)
            BarrierTerm = 29;

        else if (Score > 3000 && Score <5000)
            BarrierTerm = 29;

        else if (Score > 5000)
            BarrierTerm = 29;
      


        //CheckDist=플레이어와 카메라의 거리가 Max일때
        CameraDist = this.transform.position.z - Camera.transform.position.z;

        // When the first test fails, CameraDist is at most MaxSpeed, so the second test always
        // passes. CheckDist therefore equals CameraDist > MaxSpeed. For example, with MaxSpeed 20,
        // a distance of 21 gives true and a distance of 20 gives false.
        if (CameraDist > MaxSpeed)
        {
            CheckDist = true;
        }

        else if (CameraDist - 0.5f < MaxSpeed)
        {
            CheckDist = false;
        }

        //각 맵오브젝트 createObject
        if (this.transform.position.z + 1000 > FloorCreatePosition)
            CreateFloor();

        // Each spawn call advances its own create position, so the checks run again only after the
        // ball closes the new gap. Each kind spawns at most once per frame.
        if (this.transform.position.z + 180 > WallCreatePosition)
            CreateWall();

        if (this.transform.position.z + 180 > BarrierCreatePosition)
        {
            // The row position is advanced before CreateBarrier runs, so the row lands at the new
            // z. The coin-trail path advances the position inside CreateCoin instead.
            if (IsCreateCoin == false)
            {
                BarrierCreatePosition = BarrierCreatePosition + BarrierTerm;
                CreateBarrier();
            }

            else
            {
                CreateCoin();
            }
        }

        if (this.transform.position.z + 100 > TileCreatePosition)
            CreateTile();

        //10 미터 움직일때마다 score 1씩 증가
        if (SaveZ + 10 < this.transform.position.z)
        {
            // Takes the current z as the new baseline, not SaveZ + 10. For example, a ball that
            // jumps from z 0 to 25 in one frame gains only 1 point.
            SaveZ = this.transform.position.z;
            Score = Score + 1;
            ScoreTxt.text = "" + Score + " M";
        }

        //키보드 입력
        if (Input.GetKeyDown("q"))
        {
            // The q and e keys press the left and right kicks, and releasing them calls the
            // matching return tween.
            KickLeft();
        }

        if (Input.GetKeyDown("e"))
        {
            KickRight();
        }

        if (Input.GetKeyUp("q"))
        {
            BackLeft();
        }

        if (Input.GetKeyUp("e"))
        {
            BackRight();
        }

        //gameOver
        if (this.transform.position.x < -22 || this.transform.position.x > 22)
        {
            // Each frame the ball stays out of bounds starts another Restart coroutine. The first
            // one to finish reloads the scene.
            GameOverTxt.SetActive(true);
            StartCoroutine(Restart());
            CheckGameOver = true;
        }
    }

    //왼쪽 버튼 눌렀을때
    public void KickLeft()
    {
        if (CheckGameOver == false)
        {
            LifeSlider.value = LifeSlider.value + PlusLife;
            // Tweens upward on a freshly fetched RectTransform and sideways on the cached one.
            // Both refer to the same element.
            LeftFoot.GetComponent<RectTransform>().DOAnchorPosY(200, 0.2f);
            LeftRectTransform.DOAnchorPosX(120, 0.2f);

            if (CheckDist == false)
            {
                AudioManager.Instance().PlayKickSound();
                // For example, with x = 1, y = 2, z = 3 and KickForce 1500, the force is (1500,
                // 3000, 4500).
                rb.AddForce(new Vector3(x, y, z) * KickForce);
            }

            else
            {
                // When the ball is too far ahead, the forward part of the force is removed and the
                // scale drops by 1000. With the same numbers, the force becomes (500, 1000, 0),
                // and no kick sound plays.
                rb.AddForce(new Vector3(x, y, 0f) * (KickForce - 1000));
            }
        }
    }

    //왼쪽버튼이 떼졌을때
    public void BackLeft()
    {
        LeftRectTransform.DOAnchorPosY(0, 0.3f);
        LeftRectTransform.DOAnchorPosX(0, 0.3f);
    }

    //오른쪽 버튼 눌렀을때
    public void KickRight()
    {

        if (CheckGameOver == false)
        {
            RightRectTransform.DOAnchorPosY(200, 0.2f);
            RightRectTransform.DOAnchorPosX(-120, 0.2f);
            LifeSlider.value = LifeSlider.value + PlusLife;
            if (CheckDist == false)
            {
                AudioManager.Instance().PlayKickSound();
                rb.AddForce(new Vector3(-1f * x, y, z) * KickForce);

            }

            else
            {
                rb.AddForce(new Vector3(-1 * x, y, 0f) * (KickForce - 1000));

            }
        }
    }

    //오른쪽버튼 떼졌을때
    public void BackRight()
    {
        RightRectTransform.DOAnchorPosY(0, 0.3f);
        RightRectTransform.DOAnchorPosX(0, 0.3f);
    }

    public void Jump()
    {
        // Pushes the ball straight up with ten times KickForce. No game-over or distance check
        // guards it.
        rb.AddForce(new Vector3(0f, 10, 0f) * KickForce);
    }

    //Wall 생성
    void CreateWall()
    {

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall1 = ObjectPool.Instance.PullObject(Land1.name);
        Wall1.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall1.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall8 = ObjectPool.Instance.PullObject(Land8.name);
        Wall8.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        // Yaw 180 turns the right-hand piece to face inward, mirroring the left piece.
        Wall8.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall2 = ObjectPool.Instance.PullObject(Land2.name);
        Wall2.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall2.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall7 = ObjectPool.Instance.PullObject(Land7.name);
        Wall7.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall7.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall3 = ObjectPool.Instance.PullObject(Land3.name);
        Wall3.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall3.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall6 = ObjectPool.Instance.PullObject(Land6.name);
        Wall6.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall6.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall4 = ObjectPool.Instance.PullObject(Land4.name);
        Wall4.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall4.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall5 = ObjectPool.Instance.PullObject(Land5.name);
        Wall5.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall5.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall5_1 = ObjectPool.Instance.PullObject(Land5.name);
        Wall5_1.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall5_1.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall4_1 = ObjectPool.Instance.PullObject(Land4.name);
        Wall4_1.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall4_1.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall6_1 = ObjectPool.Instance.PullObject(Land6.name);
        Wall6_1.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall6_1.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall3_1 = ObjectPool.Instance.PullObject(Land3.name);
        Wall3_1.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall3_1.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall7_1 = ObjectPool.Instance.PullObject(Land7.name);
        Wall7_1.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall7_1.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall2_1 = ObjectPool.Instance.PullObject(Land2.name);
        Wall2_1.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall2_1.transform.eulerAngles = new Vector3(0, 180, 0);

        WallCreatePosition = WallCreatePosition + WallCreateTerm;
        GameObject Wall8_1 = ObjectPool.Instance.PullObject(Land8.name);
        Wall8_1.transform.position = new Vector3(-23.5f, 0, WallCreatePosition);
        Wall8_1.transform.eulerAngles = new Vector3(0, 0, 0);

        GameObject Wall1_1 = ObjectPool.Instance.PullObject(Land1.name);
        Wall1_1.transform.position = new Vector3(23.5f, 0, WallCreatePosition);
        Wall1_1.transform.eulerAngles = new Vector3(0, 180, 0);
    }

    //Tile
    void CreateTile()
    {
        // Ten passes of two tiles each place 20 tiles, alternating Tile0 and Tile1 at x 0.
        // TileCreatePosition advances by 20 × TileTerm per call.
        for (int i = 0; i < 10; i++)
        {
            TileCreatePosition = TileCreatePosition + TileTerm;
            GameObject Tile_1 = ObjectPool.Instance.PullObject(Tile0.name);
            Tile_1.transform.position = new Vector3(0f, 0f, TileCreatePosition);

            TileCreatePosition = TileCreatePosition + TileTerm;
            GameObject Tile_2 = ObjectPool.Instance.PullObject(Tile1.name);
            Tile_2.transform.position = new Vector3(0f, 0f, TileCreatePosition);
        }
    }

    void CreateFloor()
    {
        // Advances first, then places one floor piece at x 0 at the new z.
        FloorCreatePosition = FloorCreatePosition + FloorCreateTerm;
        GameObject Floor = ObjectPool.Instance.PullObject(FloorObj.name);
        Floor.transform.position = new Vector3(0, 0, FloorCreatePosition);
    }

    //Coin
    void CreateCoin()
    {
        float Coin_Zpos = this.transform.position.z + 40;
        // This local hides the field of the same name, so the field is not changed here.
        float Coin_Xpos = this.transform.position.x;

        value = 0.0f;
        ChangeDirection = 0.0f;

        for (int i = 0; i < 23; i++)
        {
            // This local GameObject hides the int field Coin inside the loop, so the coin total is
            // not touched here.
            GameObject Coin = ObjectPool.Instance.PullObject(CoinObj.name);
            // The sine argument grows by 0.6 radians per coin. For example, coin 0 sits at the
            // ball's x, and coin 1 is offset by 4 × sin(0.6) ≈ 2.26.
            value = Mathf.Sin(30 * ChangeDirection);
            Coin.transform.position = new Vector3(Coin_Xpos + value * 4, 1, Coin_Zpos + i * 21);
            Coin.transform.eulerAngles = new Vector3(-90, 0, 0);
            ChangeDirection = ChangeDirection + 0.02f;
        }

        // Pushes the next barrier row past the trail gap and returns to normal barrier rows.
        BarrierCreatePosition = BarrierCreatePosition + CoinTerm;
        IsCreateCoin = false;
    }

    /// <summary>
    /// Places one row of obstacles at BarrierCreatePosition. The band of a random number picks the
    /// layout, and score thresholds add more pieces as the run goes on.
    /// </summary>
    void CreateBarrier()
    {
        int Range = 100;
        int Pos;
        // Random.Range with ints excludes the upper bound, so Pos is 1 to 99. Most bands cover 5
        // values, the 10–24 band covers 15, and the lowest band covers only 1 to 9. At a score of
        // 50 or less, only the 95, 90, 80, 75, 60 and 50 bands spawn anything.
        Pos = Random.Range(1, Range);
        if (Pos >= 95 && Pos <= 100)
        {
            GameObject EnemyBarrier1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody1 = EnemyBarrier1.gameObject.GetComponent<Rigidbody>();
            // Pooled barriers may come back still moving from being launched in OnCollisionEnter,
            // so their linear and angular velocity are cleared before reuse.
            FindRigidbody1.velocity = new Vector3(0, 0, 0);
            FindRigidbody1.angularVelocity = Vector3.zero;
            EnemyBarrier1.transform.position = new Vector3(-3f, 0, BarrierCreatePosition);
            EnemyBarrier1.transform.eulerAngles = new Vector3(0, 170f, 0);

            // Higher scores add more standing barriers to this layout: a second one beyond 3000
            // and a third one at x −12 beyond 1000.
            if (Score > 3000)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(3f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 160f, 0);
            }

            if (Score > 1000)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(-12f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, -150f, 0);

            }
        }

        else if (Pos >= 90 && Pos < 95)
        {

            GameObject EnemyBarrier3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody3 = EnemyBarrier3.gameObject.GetComponent<Rigidbody>();
            FindRigidbody3.velocity = new Vector3(0, 0, 0);
            FindRigidbody3.angularVelocity = Vector3.zero;
            EnemyBarrier3.transform.position = new Vector3(-1f, 0, BarrierCreatePosition);
            EnemyBarrier3.transform.eulerAngles = new Vector3(0, 160, 0);

            if (Score > 2000)
            {
                // Beyond a score of 2000, this band also spawns a life ball at height 1, which
                // OnCollisionEnter turns into a refill.
                GameObject EnemyBarrier9 = ObjectPool.Instance.PullObject(LifeBall.name);
                Rigidbody FindRigidbody9 = EnemyBarrier9.gameObject.GetComponent<Rigidbody>();
                FindRigidbody9.velocity = new Vector3(0, 0, 0);
                FindRigidbody9.angularVelocity = Vector3.zero;
                EnemyBarrier9.transform.position = new Vector3(8f, 1, BarrierCreatePosition);
                EnemyBarrier9.transform.eulerAngles = new Vector3(0, 20f, 0);

            }

        }

        else if (Pos >= 85 && Pos < 90)
        {
            if (Score > 2500)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-10f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 30f, 0);
            }

            if (Score > 200)
            {
                // The keeper's x is an int from −5 to 9, and its yaw is 60 times that value. For
                // example, x 3 gives a yaw of 180.
                int enemypos = Random.Range(-5, 10);
                GameObject KeeperBarrier1 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody3 = KeeperBarrier1.gameObject.GetComponent<Rigidbody>();
                FindRigidbody3.velocity = new Vector3(0, 0, 0);
                FindRigidbody3.angularVelocity = Vector3.zero;
                KeeperBarrier1.transform.position = new Vector3(enemypos, 0, BarrierCreatePosition);
                KeeperBarrier1.transform.eulerAngles = new Vector3(0, 60 * enemypos, 0);

            }
        }

        else if (Pos >= 80 && Pos < 85)
        {
            GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
            FindRigidbody.velocity = new Vector3(0, 0, 0);
            FindRigidbody.angularVelocity = Vector3.zero;
            EnemyBarrier.transform.position = new Vector3(-10f, 0, BarrierCreatePosition);
            EnemyBarrier.transform.eulerAngles = new Vector3(0, 180, 0);

            if (Score > 500)
            {
                GameObject EnemyBarrier3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody3 = EnemyBarrier3.gameObject.GetComponent<Rigidbody>();
                FindRigidbody3.velocity = new Vector3(0, 0, 0);
                FindRigidbody3.angularVelocity = Vector3.zero;
                EnemyBarrier3.transform.position = new Vector3(0f, 0, BarrierCreatePosition);
                EnemyBarrier3.transform.eulerAngles = new Vector3(0, 20f, 0);

            }
        }

        else if (Pos >= 75 && Pos < 80)
        {

            if (Score > 1500)
            {
                // The keeper's x runs from −1 to 8, and its yaw is 20 degrees per unit.
                int enemypos = Random.Range(-1, 9);
                GameObject KeeperBarrier = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody = KeeperBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                KeeperBarrier.transform.position = new Vector3(enemypos, 0, BarrierCreatePosition);
                KeeperBarrier.transform.eulerAngles = new Vector3(0, 20 * enemypos, 0);

            }

            GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody1 = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
            FindRigidbody1.velocity = new Vector3(0, 0, 0);
            FindRigidbody1.angularVelocity = Vector3.zero;
            EnemyBarrier.transform.position = new Vector3(-6f, 0, BarrierCreatePosition);
            EnemyBarrier.transform.eulerAngles = new Vector3(0, 130f, 0);
        }

        else if (Pos >= 70 && Pos < 75)
        {
            if (Score > 50)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-6f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 130f, 0);

            }

            if (Score > 100)
            {
                // The keeper's x runs from 1 to 8, with a yaw of 20 degrees per unit.
                int enemypos = Random.Range(1, 9);
                GameObject KeeperBarrier1 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody = KeeperBarrier1.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                KeeperBarrier1.transform.position = new Vector3(enemypos, 0, BarrierCreatePosition);
                KeeperBarrier1.transform.eulerAngles = new Vector3(0, enemypos * 20, 0);

            }
        }

        else if (Pos >= 65 && Pos < 70)
        {
            if (Score > 7000)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(4f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, 70f, 0);

            }

            if (Score > 2500)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-2f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 80f, 0);

            }

            if (Score > 500)
            {
                // Beyond a score of 500, this band places a single coin at the row's z on the
                // centre line.
                GameObject Coin = ObjectPool.Instance.PullObject(CoinObj.name);
                Coin.transform.position = new Vector3(0, 1f, BarrierCreatePosition);
                Coin.transform.eulerAngles = new Vector3(-90, 0, 0);

            }
        }

        else if (Pos >= 60 && Pos < 65)
        {
            GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
            FindRigidbody.velocity = new Vector3(0, 0, 0);
            FindRigidbody.angularVelocity = Vector3.zero;
            EnemyBarrier.transform.position = new Vector3(12f, 0, BarrierCreatePosition);
            EnemyBarrier.transform.eulerAngles = new Vector3(0, -70f, 0);
            if (Score > 500)
            {
                // A fever item can only appear beyond a score of 500 and while not protected.
                // Random.Range(0, 3) gives 0 to 2, so it spawns one time in three.
                if (NoDamage == false)
                {
                    int Pos2 = Random.Range(0, 3);
                    if (Pos2 == 1)
                    {
                        GameObject Item = ObjectPool.Instance.PullObject(FeverItem.name);
                        // The item is placed at height 8.2, well above the barriers.
                        Item.transform.position = new Vector3(0, 8.2f, BarrierCreatePosition);
                    }
                }
            }

            if (Score > 250)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(-6f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, 280, 0);
                
            }
        }



        else if (Pos >= 55 && Pos < 60)
        {
            if (Score > 3000)
            {
                GameObject EnemyBarrier3 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody3 = EnemyBarrier3.gameObject.GetComponent<Rigidbody>();
                FindRigidbody3.velocity = new Vector3(0, 0, 0);
                FindRigidbody3.angularVelocity = Vector3.zero;
                EnemyBarrier3.transform.position = new Vector3(-10f, 0, BarrierCreatePosition);
                EnemyBarrier3.transform.eulerAngles = new Vector3(0, 300f, 0);

            }

            if (Score > 500)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(0.5f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 200, 0);

            }
        }

        else if (Pos >= 50 && Pos < 55)
        {
            GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
            FindRigidbody5.velocity = new Vector3(0, 0, 0);
            FindRigidbody5.angularVelocity = Vector3.zero;
            EnemyBarrier5.transform.position = new Vector3(-2f, 0, BarrierCreatePosition);
            EnemyBarrier5.transform.eulerAngles = new Vector3(0, 60f, 0);

            if (Score > 1000)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-7.5f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, -0f, 0);
            }

            if (Score > 300)
            {

                GameObject EnemyBarrier1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody1 = EnemyBarrier1.gameObject.GetComponent<Rigidbody>();
                FindRigidbody1.velocity = new Vector3(0, 0, 0);
                FindRigidbody1.angularVelocity = Vector3.zero;
                EnemyBarrier1.transform.position = new Vector3(9f, 0, BarrierCreatePosition);
                EnemyBarrier1.transform.eulerAngles = new Vector3(0, 0, 0);

            }
        }

        else if (Pos >= 45 && Pos < 50)
        {
            if (Score > 5000)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(5f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, -60f, 0);

            }

            if (Score > 2500)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(-1.5f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, 10f, 0);

            }

            if (Score > 1000)
            {
                GameObject Coin = ObjectPool.Instance.PullObject(CoinObj.name);
                Coin.transform.position = new Vector3(3f, 1, BarrierCreatePosition);
                Coin.transform.eulerAngles = new Vector3(-90, 0, 0);

            }

        }

        else if (Pos >= 40 && Pos < 45)
        {
            if (Score > 2500)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-4.5f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 20f, 0);

            }

            if (Score > 1500)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(3.5f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 180, 0);

            }

            if (Score > 100)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(8.5f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, -80f, 0);

            }


        }

        else if (Pos >= 35 && Pos < 40)
        {

            if (Score > 2500)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(-8f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 10f, 0);

            }

            if (Score > 1500)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(-1.5f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 160f, 0);

            }

            if (Score > 300)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(8f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, 120f, 0);

            }
        }

        else if (Pos >= 30 && Pos < 35)
        {
            if (Score > 1300)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(4f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 60f, 0);

            }


            if (Score > 500)
            {
                // The keeper's x runs from −11 to −1, on the left side, and its yaw is 50 times
                // that value. For example, −11 gives a yaw of −550.
                int enemypos = Random.Range(-11, 0);
                GameObject KeeperBarrier = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody5 = KeeperBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                KeeperBarrier.transform.position = new Vector3(enemypos, 0, BarrierCreatePosition);
                KeeperBarrier.transform.eulerAngles = new Vector3(0, enemypos * 50, 0);

            }

            if (Score > 100)
            {

                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(10f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, 120f, 0);

            }


        }

        else if (Pos >= 25 && Pos < 30)
        {
            if (Score > 2500)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(1.2f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 180f, 0);

            }

            if (Score > 500)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(-6.5f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 120f, 0);

            }

            if (Score > 1500)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(5.8f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, -60f, 0);

            }
        }

        else if (Pos >= 10 && Pos < 25)
        {
            // This is the widest band, chosen 15 times out of 99, and below a score of 100 it
            // spawns nothing.
            if (Score > 3000)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(4.6f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 160f, 0);

            }

            if (Score > 1500)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(-0.25f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 120f, 0);

            }

            if (Score > 100)
            {
                GameObject EnemyBarrier2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody2 = EnemyBarrier2.gameObject.GetComponent<Rigidbody>();
                FindRigidbody2.velocity = new Vector3(0, 0, 0);
                FindRigidbody2.angularVelocity = Vector3.zero;
                EnemyBarrier2.transform.position = new Vector3(-9f, 0, BarrierCreatePosition);
                EnemyBarrier2.transform.eulerAngles = new Vector3(0, -120f, 0);

            }


        }

        else if (Pos >= 0 && Pos < 10)
        {
            // This band covers only 1 to 9, since Pos is never 0.
            if (Score > 300)
            {
                GameObject EnemyBarrier = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                Rigidbody FindRigidbody = EnemyBarrier.gameObject.GetComponent<Rigidbody>();
                FindRigidbody.velocity = new Vector3(0, 0, 0);
                FindRigidbody.angularVelocity = Vector3.zero;
                EnemyBarrier.transform.position = new Vector3(3f, 0, BarrierCreatePosition);
                EnemyBarrier.transform.eulerAngles = new Vector3(0, 200, 0);

            }

            if (Score > 2000)
            {
                GameObject EnemyBarrier5 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                Rigidbody FindRigidbody5 = EnemyBarrier5.gameObject.GetComponent<Rigidbody>();
                FindRigidbody5.velocity = new Vector3(0, 0, 0);
                FindRigidbody5.angularVelocity = Vector3.zero;
                EnemyBarrier5.transform.position = new Vector3(-3f, 0, BarrierCreatePosition);
                EnemyBarrier5.transform.eulerAngles = new Vector3(0, 150f, 0);

            }

            if (Score > 1000)
            {
                GameObject Coin = ObjectPool.Instance.PullObject(CoinObj.name);
                Coin.transform.position = new Vector3(-8, 1, BarrierCreatePosition);
                Coin.transform.eulerAngles = new Vector3(-90, 0, 0);

            }


        }
    }

    /// <summary>
    /// Handles pickups that touch the ball's trigger collider. Coins and fever items are returned
    /// to the pool instead of being destroyed.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Coin")
        {
            AudioManager.Instance().PlayCoinSound();
            ObjectPool.Instance.PushObject(other.gameObject);
            Coin++;
            // The total is saved on every pickup, so coins already collected are kept even if the
            // run ends by reload.
            PlayerPrefs.SetInt("Coin", Coin);
            CoinText.text = "" + Coin;
        }

        // Clears the visible course and grants protection: every Barrier-tagged object becomes a
        // green firework, and every remaining fever item and coin goes back to the pool.
        if (other.gameObject.tag == "FeverItem")
        {
            AudioManager.Instance().PlayGoalSound();
            ObjectPool.Instance.PushObject(other.gameObject);
            FeverText.SetActive(true);


            //Fever Text Effect
            iTween.ScaleTo(FeverText, iTween.Hash("x", 2f, "y", 2f, "z", 2f, "speed", 3f, "easetype", iTween.EaseType.easeInOutBack, "looptype", iTween.LoopType.pingPong));

            // FindGameObjectsWithTag returns only active objects, so the sweep covers what is in
            // the scene at the moment of pickup.
            GameObject[] DestroyBarrier = GameObject.FindGameObjectsWithTag("Barrier");
            foreach (GameObject Barrier in DestroyBarrier)
            {
                ObjectPool.Instance.PushObject(Barrier.gameObject);

                // Each firework appears one unit above the barrier it replaces.
                GameObject GreenFireWork = ObjectPool.Instance.PullObject(GreenFireWorkParticle.name);
                GreenFireWork.transform.position = new Vector3(Barrier.transform.position.x, Barrier.transform.position.y + 1, Barrier.transform.position.z);

            }

            GameObject[] DestroyFeverItem = GameObject.FindGameObjectsWithTag("FeverItem");
            foreach (GameObject DestroyFeverItem1 in DestroyFeverItem)
            {
                ObjectPool.Instance.PushObject(DestroyFeverItem1);

            }

            GameObject[] DestroyCoin = GameObject.FindGameObjectsWithTag("Coin");
            foreach (GameObject Coin in DestroyCoin)
            {
                ObjectPool.Instance.PushObject(Coin);

            }
            // The next barrier trigger lays a coin trail in place of the cleared course.
            IsCreateCoin = true;
            FeverOn = true;
            NoDamage = true;
            FlowerBall.SetActive(true);
            // Starts the protection countdown. A second pickup starts its own chain, and each
            // chain clears NoDamage on its own schedule.
            StartCoroutine(FeverOff());
        }

    }




    /// <summary>
    /// Resolves physical hits against barriers and life balls.
    /// </summary>
    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Barrier")
        {


            // While protected, the barrier is launched up and forward, a red particle marks the
            // hit, and no life is lost.
            if (NoDamage == true)
            {
                GameObject DestroyRed = ObjectPool.Instance.PullObject(RedParticle.name);
                DestroyRed.transform.position = col.gameObject.transform.position;

                Rigidbody FindRigidbody3 = col.gameObject.GetComponent<Rigidbody>();
                FindRigidbody3.velocity = new Vector3(0, 50, 100);

            }

            else if (NoDamage == false)
            {
                if (rb.velocity.z > 10)
                {
                    // This replaces the whole velocity, so sideways and vertical motion also stop.
                    // For example, (4, 2, 30) becomes (0, 0, 10).
                    rb.velocity = new Vector3(0, 0, 10);
                }

                // The barrier is thrown 5 units outward on its own side of the ball. A barrier
                // with exactly the same x as the ball is not thrown.
                if (col.transform.position.x > this.transform.position.x)
                {
                    Rigidbody FindRigidbody3 = col.gameObject.GetComponent<Rigidbody>();
                    FindRigidbody3.velocity = new Vector3(5f, 50, 115);


                }

                else if (col.transform.position.x < this.transform.position.x)
                {
                    Rigidbody FindRigidbody3 = col.gameObject.GetComponent<Rigidbody>();
                    FindRigidbody3.velocity = new Vector3(-5f, 50, 115);

                }

                // For example, with MinusLife 0.1, one hit costs 3 life.
                LifeSlider.value = LifeSlider.value - 30 * MinusLife;
            }
        }

        if (col.gameObject.tag == "LifeBall")
        {

            GameObject GreenSmog1 = ObjectPool.Instance.PullObject(GreenParticle.name);
            GreenSmog1.transform.position = col.gameObject.transform.position;

            // Adds 300 to the life slider, which the slider clamps at its maximum.
            LifeSlider.value = LifeSlider.value + 300;
            ObjectPool.Instance.PushObject(col.gameObject);
        }
    }

    /// <summary>
    /// Reloads the game scene after two seconds. It is used by the out-of-bounds game over.
    /// </summary>
    IEnumerator Restart()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("GameScene");
    }

    /// <summary>
    /// Ends the fever flag after five seconds and hands over to NoDamageOFF, so protection lasts
    /// seven seconds in total.
    /// </summary>
    IEnumerator FeverOff()
    {
        yield return new WaitForSeconds(5f);
        StartCoroutine(NoDamageOFF());
        FeverOn = false;
    }



    /// <summary>
    /// After two more seconds, it hides the flower ball and fever text and removes protection.
    /// </summary>
    IEnumerator NoDamageOFF()
    {
        yield return new WaitForSeconds(2f);
        FlowerBall.SetActive(false);
        FeverText.SetActive(false);
        NoDamage = false;

    }

    /// <summary>
    /// Clears CheckDist after 0.7 seconds, although Update recomputes it from the camera distance
    /// every frame.
    /// </summary>
    IEnumerator CheckDistOn()
    {
        yield return new WaitForSeconds(0.7f);
        CheckDist = false;
    }

    /// <summary>
    /// Waits 0.7 seconds after the panel starts sliding, then shows and tweens the score lines and
    /// buttons and hides the in-game HUD. Restarting is left to ClickReStartBtn.
    /// </summary>
    IEnumerator GameOverAction()
    {
        yield return new WaitForSeconds(0.7f);
        Result_ScoreTxt.gameObject.SetActive(true);
        BestScoreTxt.gameObject.SetActive(true);

        GonaldoTxt.gameObject.SetActive(true);

        Result_ScoreTxt.text = "Score : " + Score;
        BestScoreTxt.text = "Best Score : " + BestScore;

        GonaldoTxt.gameObject.GetComponent<RectTransform>().DOAnchorPosY(-80, 1f);
        iTween.ScaleTo(GonaldoTxt.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f, "z", 1.5f, "speed", 1f, "looptype", iTween.LoopType.pingPong));

        Result_ScoreTxt.gameObject.GetComponent<RectTransform>().DOAnchorPosY(-300, 1f); // Score
        BestScoreTxt.gameObject.GetComponent<RectTransform>().DOAnchorPosY(-300, 1.2f); //Bestscore

        Debug.Log("GameOver....");

        // Hides the coin count, distance score and life bar so only the result panel stays on
        // screen.
        CoinText.gameObject.SetActive(false);
        ScoreTxt.gameObject.SetActive(false);
        LifeSlider.gameObject.SetActive(false);


        RestartBtn.SetActive(true);
        RestartBtn.GetComponent<RectTransform>().DOAnchorPosY(-400, 1.5f);

        HomeBtn.SetActive(true);
        HomeBtn.GetComponent<RectTransform>().DOAnchorPosY(-500, 1f);

        LeaderBoartBtn.SetActive(true);
        LeaderBoartBtn.GetComponent<RectTransform>().DOAnchorPosY(-500, 1f);

    }

    /// <summary>
    /// Reloads the game scene at once. All state in this class then starts again from Start.
    /// </summary>
    public void ClickReStartBtn()
    {
        SceneManager.LoadScene("GameScene");
    }


    /// <summary>
    /// After three seconds, it marks the fade as day so the next fade runs downward.
    /// </summary>
    IEnumerator IsNightFalse()
    {
        yield return new WaitForSeconds(3f);
        if (IsNight)
        {
            IsNight = false;
        }
    }

    /// <summary>
    /// After three seconds, it marks the fade as night so the next fade runs upward.
    /// </summary>
    IEnumerator IsNightTrue()
    {
        yield return new WaitForSeconds(3f);
        if (!IsNight)
        {
            IsNight = true;
        }
    }

    /// <summary>
    /// Stops the per-frame life drain. Physics, spawning and scoring keep running.
    /// </summary>
    public void PauseTrue()
    {
        pause = true;
    }

    /// <summary>
    /// Resumes the per-frame life drain.
    /// </summary>
    public void PauseFalse()
    {
        pause = false;
    }

}
