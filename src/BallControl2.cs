/*
 * Runs one play session of an endless runner: it reads saved settings, shows the title menu or
 * skips it, and then keeps spawning wall segments, floor tiles and obstacle waves ahead of the
 * player's Z position. Four endless coroutines started in Start each compare the player's Z with a
 * placement cursor (WallCreatePosition, TileCreatePosition, BarrierCreatePosition) and push that
 * cursor forward whenever they spawn. OnTriggerEnter turns contacts into changes of Life, Coin and
 * the invulnerability flag NoDamage, or starts a fever burst that clears the road and throws out a
 * coin shower. When Life reaches 0, the run goes to the continue offer (ContinueProcess) while
 * AdsCheck is still false, and otherwise to the result screen (GameOverProcess then EndProcess);
 * revival resumes a frozen run. Every spawned object is pulled from ObjectPool by its prefab's
 * name, and most UI motion uses DOTween sequences.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// The component expects a BallMove on its own GameObject, a ChangeParent on ChildBall and a
/// SetFirstParent on PlayerSkinBall, because Start caches all three and later code calls them
/// without null checks.
/// </summary>
public class BallControl2 : MonoBehaviour {

    //실시간 전면 광고 미리로드
    public GameObject InterAdsManagerObj;

    /// <summary>
    /// Hidden in GameStart together with the other title-menu objects.
    /// </summary>
    public GameObject titleOutPanel;

    private int AdsCount;

    //게임 초기상태
    public GameObject BlockImg;
    /// <summary>
    /// Copy of the persisted "BuyNoAds" flag, read with a default of 0. The value 1 selects the
    /// alternate HUD and menu positions, and banner calls branch on 0 versus anything else.
    /// </summary>
    private int BuyNoAds;

    /// <summary>
    /// Prefab whose name is used to pull a pickup effect at the player's position each time a coin
    /// is collected.
    /// </summary>
    public GameObject CoinParticle;
    /// <summary>
    /// Cached transform of this object, assigned in Start. The wall, barrier and tile coroutines
    /// yield before reading it, and UpdateScore reads it only once IsGameStart is true, so
    /// assigning it partway through Start is still in time.
    /// </summary>
    private Transform playerTranform;
    public GameObject ChildBall;
    /// <summary>
    /// The renderer of this object supplies the sharedMaterial that Start resets to white and
    /// NoDamageProcess flashes. Editing a sharedMaterial changes every renderer that uses that
    /// material, not only this ball. SetChildBall can replace the reference later.
    /// </summary>
    public GameObject PlayerSkinBall;
    /// <summary>
    /// Cached from PlayerSkinBall in Start; DamageFade is called on it for every hit that costs a
    /// life.
    /// </summary>
    private SetFirstParent SetFirstParentScript;
    /// <summary>
    /// Cached once in Start. SetChildBall does not update it, so the damage flash keeps tweening
    /// the material of the renderer that was current at Start.
    /// </summary>
    private Renderer SkinBallRenderer;
    /// <summary>
    /// Its FollowBallCamera gets IsGameOver set on continue and game over, and is restored in
    /// revival.
    /// </summary>
    public GameObject MainCamera;
    /// <summary>
    /// Stays false during the title menu. While it is false, UpdateScore adds no points and
    /// CreateBarrierCoroutine spawns nothing, although it still moves its cursor.
    /// </summary>
    public bool IsGameStart;
    public Text CoinText;
    /// <summary>
    /// Running coin total. It is written back to ObscuredPrefs on every pickup and on every
    /// purchase, so the saved value always matches the label.
    /// </summary>
    public int Coin;
    /// <summary>
    /// Reused buffer for GoalParticle positions, so no new vector is built each tick.
    /// </summary>
    private Vector3 GoalParticleVector;

    //파티클이펙트
    public GameObject GreenSmallParticle;
    /// <summary>
    /// The six particle prefabs below are used only through their names as pool keys, by CreateCoin
    /// (all six at fixed offsets) and by GoalParticle (one picked at random per tick).
    /// </summary>
    public GameObject GreenLargePaticle;//여
    public GameObject BlueLargeParticle;//파
    public GameObject BlueSmallParticle;
    public GameObject YellowSmallParitlce;//노
    public GameObject YellowLargeParitlce; //여

    //터치 이미지
    public GameObject Img_Touch;


    //체력 이미지
    public GameObject Life1_Back;
    public GameObject Life2_Back;
    public GameObject Life3_Back;
    public GameObject Life1;
    public GameObject Life2;
    public GameObject Life3;
    /// <summary>
    /// Hit points, set to 3 in Start. Each hit hides the icons from Life1 upward: at 2, Life1 is
    /// off; at 1, only Life3 is on; at 0, all three are off. revival sets it back to 1.
    /// </summary>
    private int Life;


    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 오픈 이미지 [Open Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    public GameObject Img_Title;
    public GameObject Img_Gonaldo;
    public GameObject Btn_Kick;

    public GameObject Btn_NoAds;
    public GameObject Btn_Shop;
    public GameObject Btn_TapToStart;
    public GameObject Btn_Start;
    public GameObject Btn_ChangeBall;
    public GameObject Btn_StarRate;
    public GameObject Btn_FaceBook;
    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 오픈 이미지 [Open End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //패널
    public GameObject Panel_Block;

    //Damge Flag
    private bool NoDamage;

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 버튼 [Button Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    //결과창 버튼
    public GameObject Btn_Panel;
    public GameObject Btn_Re;
    public GameObject Img_Score;
    public GameObject Btn_Credit;
    public GameObject Btn_RewardAd;
    public GameObject Btn_leaderBoard;
    public GameObject Btn_PlusScoccerBall;
    public GameObject Btn_Share;
    public GameObject Btn_Home;
    public GameObject Img_GetABall;
    public GameObject Btn_Achievement;
    public Text Result_ScoreText;
    public GameObject Img_BestScore;
    public Text BestScoreText;
    //일시정지 버튼
    public GameObject Btn_Pause;
    /// <summary>
    /// Shown with Btn_Panel while paused and hidden again on resume.
    /// </summary>
    public GameObject Btn_PauseHome;
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 버튼 [Button End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷


    //좌,우 판별
    public bool IsRight;

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 벽 [Wall Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public float WallDist; //벽의 좌우 거리
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 벽 [Wall End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //Fever Flag
    private bool FeverOn;
    public GameObject FlowerBall;
    public GameObject FeverItem;
    public GameObject FeverText;

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Coin 관련 [Coin Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public GameObject CoinObj; //코인
    private Vector3 CoinParticlePos; //코인파티클
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Coin 관련 [Coin End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Score 용 [Score Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public int Score;//최종점수
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Score 용 [Score End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //땅 조각
    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Wall [Wall Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public GameObject Land1;
    /// <summary>
    /// Land1 to Land8 are wall-piece prefabs. CreateWall pulls them by name in fixed pairs, one for
    /// each side of the runway.
    /// </summary>
    public GameObject Land2;
    public GameObject Land3;
    public GameObject Land4;
    public GameObject Land5;
    public GameObject Land6;
    public GameObject Land7;
    public GameObject Land8;
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Wall [Wall End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Tile [Tile Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public GameObject Tile0; // 키퍼랑 베리어 사용하는 타일
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Tile [Tile End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Barrier [Barrier Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public GameObject KeeperGoblinObj;//goalki
    /// <summary>
    /// The most common obstacle. Nearly every GoblinPattern method pulls this prefab by name for
    /// its goblins, and some also use it as a lane marker for coins.
    /// </summary>
    public GameObject StandGoblinObj; //belli
    public GameObject DrumGoblinObj;
    public GameObject PipeGoblingObj;
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ Barrier [Barrier End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷ 벽 생성 변수 [Wall Creat Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    public float WallCreatePosition;
    /// <summary>
    /// Z gap between consecutive wall rows. Each CreateWall call advances the cursor by twice this
    /// value.
    /// </summary>
    public float WallCreateTerm;
    private bool FirstWall;
    /// <summary>
    /// Selects which of the four wall-piece pairings CreateWall builds next. It cycles 0, 1, 2, 3
    /// and then back to 0.
    /// </summary>
    private int wallCase;
    /// <summary>
    /// Reused buffer for wall positions; each Set overwrites all three components before the
    /// assignment.
    /// </summary>
    private Vector3 WallPos;
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷ 벽 생성 변수 [Wall Creat End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷ 타일 생성 변수 [Tile Creat Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷
    public GameObject FloorObj;
    public float FloorCreatePosition;
    public float FloorCreateTerm;

    /// <summary>
    /// Base Z gap added to BarrierCreatePosition each time CreateBarrierCoroutine spawns a wave.
    /// </summary>
    public float BarrierTerm;//barrier creater term
    /// <summary>
    /// Z cursor for obstacle waves. Every GoblinPattern places its rows at offsets from this value.
    /// CreateBarrierCoroutine advances it, and a fever pickup resets it to 90 units ahead of the
    /// player.
    /// </summary>
    public float BarrierCreatePosition; //barrier creater term

    private float ZBarrierPosition;

    /// <summary>
    /// Z gap between floor tiles; CreateTile adds it before each placement.
    /// </summary>
    public float TileTerm;
    /// <summary>
    /// Z of the last floor tile placed; compared against player Z + 100 in StartCreateTile.
    /// </summary>
    public float TileCreatePosition;
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷ 타일 생성 변수 [Tile Creat End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷

    private int BestScore;//최고기록
    /// <summary>
    /// Toggle state for Pause. The same button both stops and resumes the game.
    /// </summary>
    private bool PauseOn;

    /// <summary>
    /// Set on continue and game over and cleared by revival. While it is true, fever items are
    /// ignored.
    /// </summary>
    private bool CheckGameOver;
    /// <summary>
    /// Player Z at the last point awarded. UpdateScore measures distance from here, not from the
    /// start of the run.
    /// </summary>
    private float SaveZ; //이전 Z축 위치 저장 변수

    public Text ScoreTxt; //스코어 텍스쳐
    public Text ScoreTxt_Shadow;//스코어 그림자

    private BallMove BallMoveScript;
    private ChangeParent ChangeParentScript;

    /// <summary>
    /// Score threshold for the next keeper-and-fever-item wave. CreateBarrierCoroutine raises it by
    /// 100 each time the wave is spawned.
    /// </summary>
    public int CreateCoinTerm; //Score(최종점수)에 따른 코인 텀조정
    /// <summary>
    /// Euler rotation given to every pooled coin. Coins placed by CreateCoin and by the obstacle
    /// patterns share this one value.
    /// </summary>
    private Vector3 CoinAngleInit; //CoinLeft, CoinRight 오브젝트 같이 사용하기 위해
    private Vector3 FeverAngleInit; //Fever
    private float GoblinYpos; //골린 파밀리 Y축 위치 보정 (runway Y축 조정시 반드시 같이 조정해주어야함)

    //무적모드
    private Renderer BallRenderer; //무적모드 Fade
    public Renderer ShadowRenderer; //그림자 무적모드 Feder
    /// <summary>
    /// Assigned only in SetChildBall. OnDamage writes OriginalColor into it when invulnerability
    /// ends.
    /// </summary>
    private Material BallMaterial;
    /// <summary>
    /// The colour the damage flash returns to. SetChildBall sets it to opaque white.
    /// </summary>
    private Color OriginalColor;
    private Color ZeroColor;

    //각도
    private Vector3 GoblinAngle;
    /// <summary>
    /// Rotation for left-hand wall pieces. Right-hand pieces and all goblins use GoblinAngle, which
    /// is turned 180 degrees about Y.
    /// </summary>
    private Vector3 ZeroAngle;

    /// <summary>
    /// Both manager references are overwritten in Start by GameObject.Find on fixed names.
    /// GameObject.Find returns null when no active object has that name, and the later GetComponent
    /// calls would then throw.
    /// </summary>
    public GameObject GoalManager;
    public GameObject ContinueUIManager;

    /// <summary>
    /// False until the continue offer has been used or ShowADs is called. At Life 0, false sends
    /// the run to ContinueProcess and true sends it to GameOverProcess, so a run gets at most one
    /// continue.
    /// </summary>
    private bool AdsCheck;
    /// <summary>
    /// Start delay of the coin being animated in CreateCoin; it is recomputed for every coin and
    /// has no meaning between calls.
    /// </summary>
    private float coinMoveTerm; //코인 떨어뜨리는 텀
    /// <summary>
    /// Alternation flag for GoblinPattern12, which switches between its light and its full layout
    /// on successive calls.
    /// </summary>
    private bool EasyPattern;

    // 장애물(골린) 초기값, Z 초기값
    private Vector3 BarrierPos;

    //랭킹용
    private float PlusScorePer_Z;
    private int TouchCount;
    /// <summary>
    /// Red tint used by NoDamageProcess for the damage flash. Start picks 0.3 or 0.5 red depending
    /// on the saved ball id.
    /// </summary>
    private Color ChangeColor;

    //플레이 볼 정보
    private int PlayerBallInfo;
    /// <summary>
    /// Copy of the persisted "CheckRestartBtn". The value 1 makes Start skip the title menu and
    /// begin the run at once; ReStart stores 0.
    /// </summary>
    private int CheckRestartBtn; //재시작 버튼 눌렀는지 확인
    /// <summary>
    /// One-time extra Z gap added to the first barrier wave: 60 when a run begins straight from a
    /// restart and 30 after the title menu. CreateBarrierCoroutine sets it to 0 after the first
    /// use.
    /// </summary>
    private float InitBarrierPos; // barrier Position 초기값

    //touch제한
    private Vector3 minusForce;
    private Vector3 plusForce;

    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ [DotWeening Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷
    Sequence Img_GetABall_1_Sequence1;
    /// <summary>
    /// The menu sequences below are created in Start, filled in StartProcess and killed in
    /// KillStartAnim. The NoAds and Shop sequences are created and killed but never receive tweens,
    /// because StartProcess tweens those buttons directly.
    /// </summary>
    public Sequence Img_Title_Sequence1;
    public Sequence Img_Title_Sequence2;
    public Sequence Img_Title_Sequence3;
    public Sequence Img_Gonaldo_Sequence1;
    public Sequence Btn_ChangeBall_Sequence1;
    public Sequence Btn_StarRate_Sequence1;
    public Sequence Btn_FaceBook_Sequence1;
    public Sequence Btn_TapToStart_Sequence1;
    public Sequence Btn_NoAds_Sequence1;
    public Sequence Btn_Shop_Sequence1;
    // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ [DotWeening End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

    private int CheckRatingUs;

    /// <summary>
    /// Order matters: the coroutines start first, then the DOTween sequences are created, cached
    /// references and saved values are loaded, and last the run branches into the title menu or an
    /// immediate start.
    /// </summary>
    void Start () {

        // Each of these coroutines waits before it first reads playerTranform, which is assigned
        // further down in this method.
        StartCoroutine(CreateWallCoroutine());
        StartCoroutine(CreateBarrierCoroutine());
        StartCoroutine(StartCreateTile());
        StartCoroutine(UpdateScore());

        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷ [DotWeeninig Load Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
        Img_Title_Sequence1 = DOTween.Sequence();
        Img_Title_Sequence2 = DOTween.Sequence();
        Img_Title_Sequence3 = DOTween.Sequence();
        Img_Gonaldo_Sequence1 = DOTween.Sequence();
        Btn_ChangeBall_Sequence1 = DOTween.Sequence();
        Btn_StarRate_Sequence1 = DOTween.Sequence();
        Btn_FaceBook_Sequence1 = DOTween.Sequence();
        Btn_TapToStart_Sequence1 = DOTween.Sequence();
        Btn_NoAds_Sequence1 = DOTween.Sequence();
        Btn_Shop_Sequence1 = DOTween.Sequence();
        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷ [DotWeeninig Load End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷

        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷오브젝트 위치 변경 [Object Location Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds", 0);
        if (BuyNoAds == 1)
        {
            // Only with BuyNoAds equal to 1 are the score text, its shadow, the three life icons
            // with their backgrounds and the pause button moved to these anchored positions.
            // Otherwise they keep the layout from the scene.
            ScoreTxt.GetComponent<RectTransform>().anchoredPosition = new Vector3(12, 996f, 0f);
            ScoreTxt_Shadow.GetComponent<RectTransform>().anchoredPosition = new Vector3(17f, 988f, 0f);
            Life3.GetComponent<RectTransform>().anchoredPosition = new Vector3(-90f, -99f, 0f);
            Life2.GetComponent<RectTransform>().anchoredPosition = new Vector3(-206f, -99f, 0f);
            Life1.GetComponent<RectTransform>().anchoredPosition = new Vector3(-318f, -99f, 0f);
            Life3_Back.GetComponent<RectTransform>().anchoredPosition = new Vector3(-90f, -99f, 0f);
            Life2_Back.GetComponent<RectTransform>().anchoredPosition = new Vector3(-206f, -99f, 0f);
            Life1_Back.GetComponent<RectTransform>().anchoredPosition = new Vector3(-318f, -99f, 0f);
            Btn_Pause.GetComponent<RectTransform>().anchoredPosition = new Vector3(93f, -104f, 0f);
        }
        //▶▷▶▷▶▷▷▷▷▷▷▷▷▷오브젝트 위치 변경 [Object Location End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

        // Skin 중에 어두운 Ball의 경우 공에 ▲,▼ 표시하기 어렵기 때문에 색 조절
        PlayerSkinBall.GetComponent<Renderer>().sharedMaterial.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        PlayerBallInfo = ObscuredPrefs.GetInt("CurrentSelectedBall",0);
        // Saved ball ids 5, 12 and 18 get the weaker 0.3 red as the flash tint; every other id,
        // including the default 0, gets 0.5.
        if (PlayerBallInfo == 5 || PlayerBallInfo == 12 || PlayerBallInfo == 18)
        {
            ChangeColor = new Color(0.3f, 0, 0);
        }
        else
        {
            ChangeColor = new Color(0.5f, 0, 0);
        }


        GoblinYpos = -0.16f;
        // Forces the wall cursor to 115. With a WallCreateTerm of 10, for example, the first
        // CreateWall call places rows at Z 125 and 135.
        WallCreatePosition = 115f;
        playerTranform = transform;
        AdsCheck = false;

        GoalManager = GameObject.Find("GoalUIManager");
        ContinueUIManager = GameObject.Find("Continue_UIManager");

        ZeroAngle = new Vector3(0, 0, 0);
        GoblinAngle = new Vector3(0, 180, 0);
        CoinAngleInit = new Vector3(-90, 0, 0);
        FeverAngleInit = new Vector3(-90, 180, 0);

        // Reveals the start and kick buttons after 1.5 s.
        StartCoroutine(Btn_Start_True());

        FirstWall = true;
        ZeroColor = new Color(0, 0, 0,0);
        // These cached components are used for the rest of the session; SetChildBall changes
        // PlayerSkinBall but not these caches.
        BallMoveScript = gameObject.GetComponent<BallMove>();
        ChangeParentScript = ChildBall.GetComponent<ChangeParent>();
        SetFirstParentScript = PlayerSkinBall.GetComponent<SetFirstParent>();
        SkinBallRenderer = PlayerSkinBall.GetComponent<Renderer>();
        Life = 3;

        //달린거리 
        SaveZ = transform.position.z;
        BestScore = ObscuredPrefs.GetInt("BestScore", 0);

        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷ 난이도 조절 [Score Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷
        if (0 <= BestScore && BestScore <= 100)
        {
            PlusScorePer_Z = 10f;
        }
        else if (100 < BestScore && BestScore <= 200)
        {
            PlusScorePer_Z = 9.5f;
        }
        else if (200 < BestScore && BestScore <= 300)
        {
            PlusScorePer_Z = 9.0f;
        }
        else if (300 < BestScore && BestScore <= 400)
        {
            PlusScorePer_Z = 8.8f;
        }
        else if (400 < BestScore && BestScore <= 500)
        {
            PlusScorePer_Z = 8.5f;
        }
        else if (500 < BestScore && BestScore <= 600)
        {
            PlusScorePer_Z = 8.3f;
        }
        else
        {
            PlusScorePer_Z = 8.0f;
        }
        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷ 난이도 조절 [Score End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷

        Coin = ObscuredPrefs.GetInt("Coin");
        // Shows the saved coin total before any pickup.
        CoinText.text = string.Empty + Coin;

        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷ restart [Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷
        CheckRestartBtn = ObscuredPrefs.GetInt("CheckRestartBtn");
        // Restart path: the start sound plays, the first barrier gap is 60, the start button is
        // hidden, the kick button is shown and GameStart runs at once. The other path sets a 30
        // gap and plays the title animations.
        if (CheckRestartBtn == 1)
        {
            AudioManager.Instance().PlayStartBtnSound();
            InitBarrierPos = 60;
            Btn_Start.SetActive(false);
            Btn_Kick.SetActive(true);
            GameStart();
            
        }
        else
        {
            InitBarrierPos = 30f;
            StartProcess();
        }
        // ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷ restart [End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷▷
    } //void Start end


	/// <summary>
	/// Runs every frame as a backstop to the Land trigger. If the ball has gone past x = ±7, it is
	/// moved back to ±6.95 and turned around with the same two calls that a Land contact makes.
	/// </summary>
	void Update()
    {
        // OnTriggerEnter에서 체인지앵글과 체인지 페어렌트 함수가 연속해서 타서 바운스가 멀리 일어나고 ↑,↓ 이미지를 움직여준 임시방편
        if (playerTranform.position.x < -7f)
        {
            // Placing the ball 0.05 inside the limit means the check does not fire again on the
            // next frame unless the ball moves back past 7.
            playerTranform.position = new Vector3(-6.95f, playerTranform.position.y, playerTranform.position.z);
            BallMoveScript.ChangeAngle();
            ChangeParentScript.ClickChangeParent();
        }
        else if (playerTranform.position.x > 7f)
        {
            playerTranform.position = new Vector3(6.95f, playerTranform.position.y, playerTranform.position.z);
            BallMoveScript.ChangeAngle();
            ChangeParentScript.ClickChangeParent();
        }
    }

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 벽 생성(Wall Create) [Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    private void CreateWall()
    {
        // Each call lays two wall rows, at cursor + term and cursor + 2 × term, with a left piece
        // at -WallDist and a right piece at +WallDist per row. The four cases pair the pieces as
        // (1,8),(2,7), then (3,2),(4,5), then (5,4),(2,3), then (7,2),(8,1), and then start over.
        if (wallCase == 0)
        {
            // The cursor moves before placement, so the row goes at the new value. For example,
            // 115 + 10 gives the first row at Z 125.
            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand1 = ObjectPool.Instance.PullObject(Land1.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand1.transform.position = WallPos;
            // Left pieces use a zero rotation and right pieces use GoblinAngle, which turns them
            // 180 degrees to face inward.
            petterLand1.transform.eulerAngles = ZeroAngle;

            GameObject petterLand8 = ObjectPool.Instance.PullObject(Land8.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand8.transform.position = WallPos;
            petterLand8.transform.eulerAngles = GoblinAngle;


            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand2 = ObjectPool.Instance.PullObject(Land2.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand2.transform.position = WallPos;
            petterLand2.transform.eulerAngles = ZeroAngle;

            GameObject petterLand7 = ObjectPool.Instance.PullObject(Land7.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand7.transform.position = WallPos;
            petterLand7.transform.eulerAngles = GoblinAngle;

            // Moves on to the next pairing; case 3 sets it back to 0 below.
            wallCase++;
        }
        else if (wallCase == 1)
        {
            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand3 = ObjectPool.Instance.PullObject(Land3.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand3.transform.position = WallPos;
            petterLand3.transform.eulerAngles = ZeroAngle;

            GameObject petterLand2 = ObjectPool.Instance.PullObject(Land2.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand2.transform.position = WallPos;
            petterLand2.transform.eulerAngles = GoblinAngle;


            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand4 = ObjectPool.Instance.PullObject(Land4.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand4.transform.position = WallPos;
            petterLand4.transform.eulerAngles = ZeroAngle;

            GameObject petterLand5 = ObjectPool.Instance.PullObject(Land5.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand5.transform.position = WallPos;
            petterLand5.transform.eulerAngles = GoblinAngle;

            wallCase++;
        }
        else if (wallCase == 2)
        {
            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand5 = ObjectPool.Instance.PullObject(Land5.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand5.transform.position = WallPos;
            petterLand5.transform.eulerAngles = ZeroAngle;

            GameObject petterLand4 = ObjectPool.Instance.PullObject(Land4.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand4.transform.position = WallPos;
            petterLand4.transform.eulerAngles = GoblinAngle;


            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand2 = ObjectPool.Instance.PullObject(Land2.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand2.transform.position = WallPos;
            petterLand2.transform.eulerAngles = ZeroAngle;

            GameObject petterLand3 = ObjectPool.Instance.PullObject(Land3.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand3.transform.position = WallPos;
            petterLand3.transform.eulerAngles = GoblinAngle;

            wallCase++;
        }
        else if (wallCase == 3)
        {
            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand7 = ObjectPool.Instance.PullObject(Land7.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand7.transform.position = WallPos;
            petterLand7.transform.eulerAngles = ZeroAngle;

            GameObject petterLand2 = ObjectPool.Instance.PullObject(Land2.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand2.transform.position = WallPos;
            petterLand2.transform.eulerAngles = GoblinAngle;


            WallCreatePosition = WallCreatePosition + WallCreateTerm;
            GameObject petterLand8 = ObjectPool.Instance.PullObject(Land8.name);
            WallPos.Set(-1 * WallDist, 0f, WallCreatePosition);
            petterLand8.transform.position = WallPos;
            petterLand8.transform.eulerAngles = ZeroAngle;

            GameObject petterLand1 = ObjectPool.Instance.PullObject(Land1.name);
            WallPos.Set(WallDist, 0f, WallCreatePosition);
            petterLand1.transform.position = WallPos;
            petterLand1.transform.eulerAngles = GoblinAngle;

            // Closes the four-step cycle so that the next call starts again at the Land1/Land8
            // pairing.
            wallCase = 0;
        }
    }
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 벽 생성(Wall Create) [End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

    private void CreateTile()
    {

        
        // Moves the cursor by TileTerm and places one Tile0 at x = 0 there. StartCreateTile calls
        // this at most once per second.
        TileCreatePosition = TileCreatePosition + TileTerm;
        GameObject floor0 = ObjectPool.Instance.PullObject(Tile0.name);
        floor0.transform.position = new Vector3(0f, 0f, TileCreatePosition);

    }


    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 코인&장애물 생성(Coin & Barrier Create) [Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    private void CreateCoin()
    {
        //Fever 코인 파티클 생성
        float SavePlayerPosZ = transform.position.z + 15;
        // The fever handler in OnTriggerEnter sets BarrierCreatePosition to player Z + 90 right
        // after this call returns.
        BarrierCreatePosition = BarrierCreatePosition + 5;
        GameObject Goal_CoinParticle_1 = ObjectPool.Instance.PullObject(BlueLargeParticle.name);
        Goal_CoinParticle_1.transform.position = new Vector3(-1f, 10f, transform.position.z + 25f);
        ParticleSystem LargeParticle_1 = Goal_CoinParticle_1.GetComponent<ParticleSystem>();
        // Each burst gets its own playback and start speed before Play. The six bursts are spread
        // between 25 and 40 units ahead at heights of 8.5 to 11.5.
        LargeParticle_1.playbackSpeed = 0.9f;
        LargeParticle_1.startSpeed = 0.6f;
        LargeParticle_1.Play();

        GameObject Goal_CoinParticle_2 = ObjectPool.Instance.PullObject(GreenSmallParticle.name);
        Goal_CoinParticle_2.transform.position = new Vector3(5f, 11.5f, transform.position.z + 30f);
        ParticleSystem SmallParticle_2 = Goal_CoinParticle_2.GetComponent<ParticleSystem>();
        SmallParticle_2.playbackSpeed = 0.5f;
        SmallParticle_2.startSpeed = 0.8f;
        SmallParticle_2.Play();

        GameObject Goal_CoinParticle_3 = ObjectPool.Instance.PullObject(YellowLargeParitlce.name);
        Goal_CoinParticle_3.transform.position = new Vector3(-5f, 8.5f, transform.position.z + 30f);
        ParticleSystem LargeParticle_3 = Goal_CoinParticle_3.GetComponent<ParticleSystem>();
        LargeParticle_3.playbackSpeed = 1f;
        LargeParticle_3.startSpeed = 0.8f;
        LargeParticle_3.Play();

        GameObject Goal_CoinParticle_4 = ObjectPool.Instance.PullObject(GreenLargePaticle.name);
        Goal_CoinParticle_4.transform.position = new Vector3(5f, 11.5f, transform.position.z + 40f);
        ParticleSystem LargeParticle_4 = Goal_CoinParticle_4.GetComponent<ParticleSystem>();
        LargeParticle_4.playbackSpeed = 0.8f;
        LargeParticle_4.startSpeed = 0.8f;
        LargeParticle_4.Play();

        GameObject Goal_CoinParticle_5 = ObjectPool.Instance.PullObject(BlueSmallParticle.name);
        Goal_CoinParticle_5.transform.position = new Vector3(0f, 10.5f, transform.position.z + 35f);
        ParticleSystem SmallParticleSystem_5 = Goal_CoinParticle_5.GetComponent<ParticleSystem>();
        SmallParticleSystem_5.playbackSpeed = 0.8f;
        SmallParticleSystem_5.startSpeed = 0.8f;
        SmallParticleSystem_5.Play();

        GameObject Goal_CoinParticle_6 = ObjectPool.Instance.PullObject(YellowSmallParitlce.name);
        Goal_CoinParticle_6.transform.position = new Vector3(3f, 9.5f, transform.position.z + 40f);
        ParticleSystem SmallParticle_6 = Goal_CoinParticle_6.GetComponent<ParticleSystem>();
        SmallParticle_6.playbackSpeed = 0.8f;
        SmallParticle_6.startSpeed = 0.8f;
        SmallParticle_6.Play();


        // Random.Range with int arguments excludes the maximum, so this yields 0 or 1, and each
        // layout has an even chance.
        int CoinCheckFrame = Random.Range(0, 2); // 한 줄로 떨어질지 랜덤하게 떨어질지 판별

        if (CoinCheckFrame == 1) //한 줄로 떨어지는 경우
        {
            // Grid layout of 15 rows × 5 columns = 75 coins. Row i sits at the snapshot Z + 6i, so
            // the field spans 84 units. Column j sits at x = -5 + 2.5j, giving -5, -2.5, 0, 2.5
            // and 5.
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    GameObject CoinAni = ObjectPool.Instance.PullObject(CoinObj.name);

                    CoinAni.transform.eulerAngles = CoinAngleInit;
                    var ZpositionTweeningValue = SavePlayerPosZ + (6 * i);
                    // Coins start at y = -3, below the runway, and the sequence raises them into
                    // view.
                    CoinAni.transform.position = new Vector3(-5 + (j * 2.5f), -3, ZpositionTweeningValue);
                    
                    Sequence mySeqCoin = DOTween.Sequence();
                    // The staggered delay makes the coins pop up as a wave from near to far. For
                    // example, row 14, column 4 waits 4 × 0.05 + 14 × 0.06 = 1.04 s.
                    coinMoveTerm = (j * 0.05f) + (i * 0.06f);
                    mySeqCoin.PrependInterval(coinMoveTerm);

                    // Rises to 4.5 in 0.4 s, drops to 0.8, bounces to 1.3 and settles at 1. That
                    // is 1.0 s of motion after the delay.
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(4.5f, 0.4f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(0.8f, 0.2f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(1.3f, 0.2f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(1f, 0.2f));
                }

            }
        }
        else //랜덤으로 코인 떨어트리는 경우
        {
            for (int i = 0; i < 15; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    // Scatter layout: x is an integer from -5 to 4 and z is an integer offset from
                    // 0 to 69. Positions are not checked against each other, so two coins can land
                    // on the same spot.
                    int x = Random.Range(-5, 5);
                    int z = Random.Range(0, 70);
                    GameObject CoinAni = ObjectPool.Instance.PullObject(CoinObj.name);
                    

                    CoinAni.transform.eulerAngles = CoinAngleInit;

                    CoinAni.transform.position = new Vector3(x, -3, SavePlayerPosZ + z);
                    Sequence mySeqCoin = DOTween.Sequence();
                    coinMoveTerm = (j * 0.05f) + (i * 0.06f);
                    mySeqCoin.PrependInterval(coinMoveTerm);

                    mySeqCoin.Append(CoinAni.transform.DOMoveY(4.5f, 0.4f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(0.8f, 0.2f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(1.3f, 0.2f));
                    mySeqCoin.Append(CoinAni.transform.DOMoveY(1f, 0.2f));

                }

            }
        }
    }
    
    //골린 생성
    private void CreateBarrier()
    {
        // Draws 0 to 152 and maps ranges to patterns, which sets their weights out of 153: pattern
        // 1, 2, 3, 7, 8, 9, 12, 13 and 14 get 10 each, pattern 4 gets 12, pattern 6 gets 13 (1 +
        // 12), pattern 10 gets 15 (13 + 2), pattern 15 gets 20 and pattern 16 gets 3.
        int PatternOn = Random.Range(0, 153);

        if (PatternOn >= 0 && PatternOn < 10)
        {
            GoblinPattern1();
        }
        else if (PatternOn >= 10 && PatternOn < 20)
        {
            GoblinPattern2();
        }
        else if (PatternOn >= 20 && PatternOn < 30)
        {
            GoblinPattern3();
        }
        else if (PatternOn >= 30 && PatternOn < 42)
        {
            GoblinPattern4();
        }
        else if (PatternOn >= 42 && PatternOn < 43)
        {
            GoblinPattern6();
        }
        else if (PatternOn >= 43 && PatternOn < 55)
        {
            GoblinPattern6();
        }
        else if (PatternOn >= 55 && PatternOn < 65)
        {
            GoblinPattern7();
        }
        else if (PatternOn >= 65 && PatternOn < 75)
        {
            GoblinPattern8();
        }
        else if (PatternOn >= 75 && PatternOn < 85)
        {
            GoblinPattern9();
        }
        else if (PatternOn >= 85 && PatternOn < 98)
        {
            GoblinPattern10();
        }
        else if (PatternOn >= 98 && PatternOn < 100)
        {
            GoblinPattern10();
        }
        else if (PatternOn >= 100 && PatternOn < 110)
        {
            GoblinPattern12();
        }
        else if (PatternOn >= 110 && PatternOn < 120)
        {
            GoblinPattern13();
        }
        else if (PatternOn >= 120 && PatternOn < 130)
        {
            GoblinPattern14();
        }
        else if (PatternOn >= 130 && PatternOn < 150)
        {
            GoblinPattern15();
        }
        else if (PatternOn >= 150 && PatternOn < 153)
        {
            GoblinPattern16();
        }
    }
    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 코인&장애물 생성(Coin & Barrier Create) [End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 버튼 구성 함수(Button Method) [Start] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    public void Pause()
    {
        // Toggles the pause. Time.timeScale 0 stops scaled time, so the WaitForSeconds-based spawn
        // and score coroutines stall until it is set back to 1.
        if (!PauseOn)
        {
            PauseOn = true;
            Time.timeScale = 0;
            Btn_Panel.SetActive(true);
            Btn_PauseHome.SetActive(true);
        }
        else
        {
            PauseOn = false;
            Btn_Panel.SetActive(false);
            Btn_PauseHome.SetActive(false);
            Time.timeScale = 1;
        }

    }
    public void ReStart()
    {

        // The time scale is reset first because this can be pressed while paused, and the scale
        // would otherwise carry into the reloaded scene.
        Time.timeScale = 1;
        // Storing 0 makes the reloaded scene go through StartProcess and the title menu rather
        // than the immediate-start path.
        ObscuredPrefs.SetInt("CheckRestartBtn", 0);
        SceneManager.LoadScene("Gonaldo_GameScene");

    }

    //파랑 볼로 가기
    public void GetBallScene()
    {
        // Below 100 coins nothing happens. Otherwise the scene load is requested, and because
        // SceneManager.LoadScene finishes on a later frame, the deduction and save that follow
        // still run first.
        if (Coin >= 100)
        {
            SceneManager.LoadScene("GetBallScene");
            AudioManager.Instance().ClickUIMenu();
            Coin = Coin - 100;
            ObscuredPrefs.SetInt("Coin", Coin);
        }
        else
        {
        }
    }

    //플레이 볼 변경
    public void ChangeBallScene()
    {
        // The banner is set up when no-ads has not been bought and removed otherwise, before the
        // ball-selection scene loads.
        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds", 0);
        if (BuyNoAds == 0)
        {
            ThirdPartyManager.Instance.BannerInit();
        }
        else
        {
            ThirdPartyManager.Instance.EraseBanner();
        }

        SceneManager.LoadScene("SelectBallScene");
    }

    //▶▷▶▷▶▷▷▷▷▷▷▷▷▷ 버튼 구성 함수(Button Method) [End] ▶▷▶▷▶▷▷▷▷▷▷▷▷▷
    // Ball & Player Trigger Process
    void OnTriggerEnter(Collider other)
    {
  
        //Keeper
        if (other.gameObject.CompareTag("KeeperBarrier"))
        {
            // The sound plays on every keeper contact, even while invulnerable; damage and
            // knock-back happen only when NoDamage is false.
            AudioManager.Instance().PlayGoblinSound();
            if (!NoDamage)
            {
                NoDamage = true;
                // Knocks the keeper away from the ball's side: positive x when the keeper is to
                // the right, negative x when to the left. If both x values are equal, no velocity
                // is applied.
                if (other.transform.position.x > transform.position.x)
                {
                    // The keeper's Rigidbody is on the collider's grandparent, so this depends on
                    // that two-level hierarchy in the prefab.
                    Rigidbody otherPlayerRigid = other.gameObject.transform.parent.parent.GetComponent<Rigidbody>();
                    otherPlayerRigid.velocity = new Vector3(10, 50, 15);
                }
                else if (other.transform.position.x < transform.position.x)
                {
                    Rigidbody otherPlayerRigid = other.gameObject.transform.parent.parent.GetComponent<Rigidbody>();
                    otherPlayerRigid.velocity = new Vector3(-10, 50, 15);
                }

                SetFirstParentScript.DamageFade();

                // Example: the first hit takes 3 to 2 and hides Life1; the second takes 2 to 1 and
                // leaves only Life3; the third takes 1 to 0 and ends the run.
                Life -= 1;
                if (Life == 2)
                {
                    Life1.SetActive(false);
                    Life2.SetActive(true);
                    Life3.SetActive(true);

                    // Extends the invulnerability set above to a timed 3 s window with the colour
                    // flash. At 0 lives it is not called, so NoDamage stays true until revival
                    // calls it.
                    NoDamageProcess();
                }
                if (Life == 1)
                {
                    Life1.SetActive(false);
                    Life2.SetActive(false);
                    Life3.SetActive(true);

                    NoDamageProcess();

                }
 
                if (Life == 0)
                {
                    Life1.SetActive(false);
                    Life2.SetActive(false);
                    Life3.SetActive(false);

                    // The first death of a run, with AdsCheck false, offers the continue;
                    // ContinueProcess sets AdsCheck, so a second death goes straight to the result
                    // screen.
                    if (!AdsCheck)
                    {
                        AudioManager.Instance().PlayDieSound();
                        ContinueProcess();
                    }
                    else
                    {
                        GameOverProcess();
                        AudioManager.Instance().PlayEndingSound();
                    }
                }
            }
        }

        //기본 Barrier
        if (other.gameObject.CompareTag("Barrier"))
        {
            AudioManager.Instance().PlayGoblinSound();
            // While invulnerable, a plain barrier is thrown forward and away with no life lost.
            if (NoDamage) // 무적 상태인 경우
            {
                // Unlike the keeper, a plain barrier's Rigidbody sits on the collider's own
                // object.
                Rigidbody otherPlayerRigid = other.gameObject.GetComponent<Rigidbody>();
                otherPlayerRigid.velocity = new Vector3(10, 20, 60);
            }
            else
            {
                NoDamage = true;
                SetFirstParentScript.DamageFade();


                // Side-dependent knock-back with a small spin whose sign follows the side; equal x
                // applies nothing, as in the keeper branch.
                if (other.transform.position.x > transform.position.x)
                {
                    Rigidbody otherPlayerRigid = other.gameObject.GetComponent<Rigidbody>();
                    otherPlayerRigid.velocity = new Vector3(10, 20, 50);
                    otherPlayerRigid.angularVelocity = new Vector3(1, 1, 0);
                }
                else if (other.transform.position.x < transform.position.x)
                {
                    Rigidbody otherPlayerRigid = other.gameObject.GetComponent<Rigidbody>();
                    otherPlayerRigid.velocity = new Vector3(-10, 20, 50);
                    otherPlayerRigid.angularVelocity = new Vector3(-1, 1, 0);
                }

                Life -= 1;
                if (Life == 2)
                {
                    Life1.SetActive(false);
                    Life2.SetActive(true);
                    Life3.SetActive(true);


                    NoDamageProcess();
                }
                if (Life == 1) 
                {
                    Life1.SetActive(false);
                    Life2.SetActive(false);
                    Life3.SetActive(true);

                    NoDamageProcess();

                }

                if (Life == 0) // 체력이 0이면 게임이 끝나요
                {
                    Life1.SetActive(false);
                    Life2.SetActive(false);
                    Life3.SetActive(false);

                    if (!AdsCheck)
                    {
                        AudioManager.Instance().PlayDieSound();
                        ContinueProcess();
                    }
                    else
                    {
                        GameOverProcess();
                        AudioManager.Instance().PlayEndingSound();
                    }
                }

            }
        }

        //Life Ball 
        if (other.gameObject.CompareTag("LifeBall"))
        {
            // A LifeBall is only returned to the pool on contact; Life is not changed here.
            ObjectPool.Instance.PushObject(other.gameObject);
        }


        // 코인 획득
        if (other.gameObject.CompareTag("Coin"))
        {
            AudioManager.Instance().PlayCoinSound();
            // The pickup effect appears at the ball's position.
            GameObject coin_Collect = ObjectPool.Instance.PullObject(CoinParticle.name);
            coin_Collect.transform.position = playerTranform.position;

            // Saved on every pickup, so coins collected before a crash or a scene change are kept.
            Coin = Coin + 1;
            ObscuredPrefs.SetInt("Coin", Coin);
            CoinText.text = string.Empty + Coin;

            // The achievement calls repeat on every pickup once the total is at or above each
            // threshold.
            if (Coin >= 500)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Get500Coin");
            }

            if (Coin >= 3000)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Get3000Coin");
            }
        }


        //land에 부딜칠때 카메라 회전
        if (other.gameObject.CompareTag("Land"))
        {
            // A Land contact turns the ball around; Update uses the same pair of calls for its
            // x-limit backstop.
            BallMoveScript.ChangeAngle();
            ChangeParentScript.ClickChangeParent();
        }


        // Fever Item 작동 
        if (other.gameObject.CompareTag("FeverItem"))
        {
            // A fever starts only during live play and not while one is already running; FeverOn
            // blocks a second start for 3 s.
            if (CheckGameOver==false)
            {
                if (!FeverOn)
                {
                    // Returns every coin currently tagged "Coin" to the pool so the shower below
                    // does not overlap leftover coins.
                    GameObject[] CoinObject = GameObject.FindGameObjectsWithTag("Coin");
                    foreach (GameObject destCoin in CoinObject)
                    {
                        ObjectPool.Instance.PushObject(destCoin.gameObject);
                    }

                    StartCoroutine(GoalParticle());

                    Rigidbody TouchFeverItem = other.gameObject.GetComponent<Rigidbody>();
                    // Throws the fever item back and up so it flies off while the burst plays.
                    TouchFeverItem.velocity = new Vector3(-10, 30, 30);

                    GoalManager.GetComponent<GoalManager>().ActiveGoalAni();
                    // Coin shower first, then the barrier cursor moves to 90 units ahead.
                    // CreateBarrierCoroutine spawns nothing new until the player is within 85
                    // units of that point.
                    CreateCoin();
                    BarrierCreatePosition
                        = playerTranform.position.z + 90f;

                    AudioManager.Instance().PlayGoalSound();
                    FeverOn = true;
                    // FeverOff clears FeverOn after 3 s and then starts NoDamageOFF, which clears
                    // NoDamage 2 s later. That ends any invulnerability active at that time,
                    // including one started by a hit.
                    StartCoroutine(FeverOff());

                    GameObject[] keeperBall = GameObject.FindGameObjectsWithTag("KeeperGoblin");
                    foreach (GameObject destBall in keeperBall)
                    {
                        // Keepers get IdleControl before going back to the pool, so their state is
                        // reset before they are reused.
                        destBall.GetComponent<GoblinKeeperMove>().IdleControl();


                        ObjectPool.Instance.PushObject(destBall.gameObject);

                    }

                    GameObject[] Barriers = GameObject.FindGameObjectsWithTag("Barrier");
                    foreach (GameObject destBarrier in Barriers)
                    {
                        ObjectPool.Instance.PushObject(destBarrier.gameObject);
                    }
                    // Cleans up fever items 3 s later, which also catches any that spawned during
                    // the burst.
                    StartCoroutine(objectOffFeverItem());
                }
            }
        }
    }

    /// <summary>
    /// Ends the fever lock after 3 s of scaled time and passes on to NoDamageOFF.
    /// </summary>
    IEnumerator FeverOff()
    {
        yield return new WaitForSeconds(3f);
        StartCoroutine(NoDamageOFF());
        FeverOn = false;
    }
    /// <summary>
    /// After a further 2 s it hides FeverText and sets NoDamage to false, whatever set it.
    /// </summary>
    IEnumerator NoDamageOFF()
    {
        yield return new WaitForSeconds(2f);
        FeverText.SetActive(false);
        NoDamage = false;
    }

    /// <summary>
    /// After 1.5 s it shows the start button unless this is a restart; the kick button is shown in
    /// both cases.
    /// </summary>
    IEnumerator Btn_Start_True()
    {
        yield return new WaitForSeconds(1.5f);
        if (CheckRestartBtn == 1)
        {
            Btn_Start.SetActive(false);
        }
        else
        {
            Btn_Start.SetActive(true);
        }
        Btn_Kick.SetActive(true);
    }

    /// <summary>
    /// Switches from menu to play: sets up or removes the banner, hides every title-menu object,
    /// shows the HUD and sets IsGameStart, which enables scoring and barrier spawning. It does not
    /// kill the menu tweens; KillStartAnim does that.
    /// </summary>
    public void GameStart()
    {

        BuyNoAds = ObscuredPrefs.GetInt("BuyNoAds", 0);
        if (BuyNoAds == 0)
        {
            ThirdPartyManager.Instance.BannerInit();
        }
        else
        {
            ThirdPartyManager.Instance.EraseBanner();
        }

        titleOutPanel.SetActive(false);

        IsGameStart = true;
        Btn_Panel.SetActive(false);
        Img_Title.SetActive(false);
        Img_Gonaldo.SetActive(false);
        Btn_NoAds.SetActive(false);
        Btn_Shop.SetActive(false);
        Btn_TapToStart.SetActive(false);
        Btn_Start.SetActive(false);
        Btn_ChangeBall.SetActive(false);
        Btn_StarRate.SetActive(false);
        Btn_FaceBook.SetActive(false);


        Life1.SetActive(true);
        Life2.SetActive(true);
        Life3.SetActive(true);

        Life1_Back.SetActive(true);
        Life2_Back.SetActive(true);
        Life3_Back.SetActive(true);

        Btn_Pause.SetActive(true);

        ScoreTxt.gameObject.SetActive(true);
        ScoreTxt_Shadow.gameObject.SetActive(true);

        // Pulses the touch hint, 0.5 s in and 0.5 s out, and asks for 20 such loops, about 20 s in
        // all.
        Sequence TouchImgSequence = DOTween.Sequence();

        TouchImgSequence.Append(Img_Touch.GetComponent<Image>().DOFade(1, 0.5f));
        TouchImgSequence.Append(Img_Touch.GetComponent<Image>().DOFade(0, 0.5f));
        TouchImgSequence.Play();

        TouchImgSequence.SetLoops(20);

    }

    /// <summary>
    /// Ends the run for good: stores a new best score and posts it, freezes the moving objects,
    /// switches the HUD to the result panel and hands over to EndProcess for the animations and
    /// ads.
    /// </summary>
    void GameOverProcess()
    {
        // 최고기록 확인 및 갱신 및 리더보드 갱신
        if (Score > BestScore) //기존의 최고 기록보다 이번 기록이 높을 경우 최고 기록 갱신
        {
            // Achievements below are checked only when the record is broken. For example, Score
            // 120 over a best of 90 unlocks Over30m, Over50m and Over100m, while a 120 run under a
            // best of 150 posts nothing.
            ObscuredPrefs.SetInt("BestScore", Score);
            BestScore = Score;

            ThirdPartyManager.Instance.UpdateLeaderBoard("BestScore", BestScore);
            //업적달성
            if (Score > 30)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Over30m");
            }
            if (Score > 50)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Over50m");
            }
            if (Score > 100)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Over100m");
            }
            if (Score > 500)
            {
                ThirdPartyManager.Instance.UpdateAchievement("Over500m");
            }
        }

        //게임 오버시 회전하는 볼들 회전 멈춤
        GameObject[] rotateBalls = GameObject.FindGameObjectsWithTag("RotateBall");
        foreach (GameObject destBall in rotateBalls)
        {
            destBall.GetComponent<rotateBall>().GameOver();
        }

        //전진볼 멈춤
        gameObject.GetComponent<BallMove>().IsGameOver = true;

        MainCamera.GetComponent<FollowBallCamera>().IsGameOver = true;
        // Also makes later fever items be ignored.
        CheckGameOver = true;

        Btn_Panel.SetActive(true);
        Btn_Credit.SetActive(true);
        Btn_Home.SetActive(true);
        Btn_RewardAd.SetActive(true);
        Btn_PlusScoccerBall.SetActive(true);
        Btn_Share.SetActive(true);
        Btn_leaderBoard.SetActive(true);
        BestScoreText.gameObject.SetActive(true);
        Result_ScoreText.gameObject.SetActive(true);
        Btn_Achievement.SetActive(true);
        Img_Score.SetActive(true);
        Img_BestScore.SetActive(true);

        // Both totals are shown as whole numbers with an "M" suffix.
        BestScoreText.text = string.Empty + BestScore + "M";
        Result_ScoreText.text = string.Empty + Score + "M";
        Btn_Pause.SetActive(false);
        ScoreTxt.gameObject.SetActive(false);
        ScoreTxt_Shadow.gameObject.SetActive(false);
        Btn_Kick.SetActive(false);

        EndProcess();
    }

    /// <summary>
    /// Starts a 3 s invulnerability window. The flash runs three loops of 0.5 s to ChangeColor and
    /// 0.5 s back, which is 3 s and matches the wait in OnDamage.
    /// </summary>
    void NoDamageProcess()
    {

        //DamageAni sequence
        NoDamage = true;
        Sequence DamageSequence = DOTween.Sequence();
        // Tweens the shared material of the renderer cached in Start, so every object using that
        // material flashes too.
        DamageSequence.Append(SkinBallRenderer.sharedMaterial.DOColor(ChangeColor, 0.5f));
        DamageSequence.Append(SkinBallRenderer.sharedMaterial.DOColor(OriginalColor, 0.5f));
        DamageSequence.SetLoops(3);

        StartCoroutine(OnDamage());
    }
    /// <summary>
    /// After 3 s it clears NoDamage and writes OriginalColor into BallMaterial, which only
    /// SetChildBall assigns.
    /// </summary>
    IEnumerator OnDamage()
    {
        yield return new WaitForSeconds(3f);
        NoDamage = false;
        BallMaterial.color = OriginalColor;
    }

    /// <summary>
    /// Builds the title-menu intro from the sequences created in Start, with staggered delays so
    /// that the elements land one after another.
    /// </summary>
    void StartProcess()
    {

        RectTransform titleRect = Img_Title.GetComponent<RectTransform>();    

        // The title moves to Y 200, jumps to 400 and settles at 316 over 0.8 s, while the next two
        // sequences stretch it.
        Img_Title_Sequence1.Append(titleRect.DOAnchorPosY(200, 0.3f));
        Img_Title_Sequence1.Append(titleRect.DOAnchorPosY(400, 0.2f));
        Img_Title_Sequence1.Append(titleRect.DOAnchorPosY(316, 0.3f));

        Img_Title_Sequence2.Append(Img_Title.transform.DOScaleX(1, 0.3f));

        Img_Title_Sequence3.Append(Img_Title.transform.DOScaleY(0.8f, 0.3f));
        Img_Title_Sequence3.Append(Img_Title.transform.DOScaleY(1.1f, 0.3f));
        Img_Title_Sequence3.Append(Img_Title.transform.DOScaleY(0.9f, 0.3f));
        Img_Title_Sequence3.Append(Img_Title.transform.DOScaleY(1, 0.3f));

        // The Gonaldo image waits 0.3 s and then wobbles in X four times before resting at scale
        // 1.
        Img_Gonaldo_Sequence1.PrependInterval(0.3f);
        Img_Gonaldo_Sequence1.Append(Img_Gonaldo.transform.DOScaleX(1.1f, 0.3f));
        Img_Gonaldo_Sequence1.Append(Img_Gonaldo.transform.DOScaleX(0.8f, 0.3f));
        Img_Gonaldo_Sequence1.Append(Img_Gonaldo.transform.DOScaleX(1.1f, 0.3f));
        Img_Gonaldo_Sequence1.Append(Img_Gonaldo.transform.DOScaleX(1f, 0.3f));

        // The three lower buttons share one bounce, -735, -785 and -730, with starts staggered by
        // 0.05 s (0.5, 0.55, 0.6).
        Btn_ChangeBall_Sequence1.PrependInterval(0.5f);
        RectTransform ChangeBallRect = Btn_ChangeBall.GetComponent<RectTransform>();
        Btn_ChangeBall_Sequence1.Append(ChangeBallRect.DOAnchorPosY(-735, 0.3f));
        Btn_ChangeBall_Sequence1.Append(ChangeBallRect.DOAnchorPosY(-785, 0.2f));
        Btn_ChangeBall_Sequence1.Append(ChangeBallRect.DOAnchorPosY(-730, 0.2f));

        Btn_StarRate_Sequence1.PrependInterval(0.55f);
        RectTransform StarRateRect = Btn_StarRate.GetComponent<RectTransform>();
        Btn_StarRate_Sequence1.Append(StarRateRect.DOAnchorPosY(-735, 0.3f));
        Btn_StarRate_Sequence1.Append(StarRateRect.DOAnchorPosY(-785, 0.2f));
        Btn_StarRate_Sequence1.Append(StarRateRect.DOAnchorPosY(-730, 0.2f));

        Btn_FaceBook_Sequence1.PrependInterval(0.6f);
        RectTransform FaceBookRect = Btn_FaceBook.GetComponent<RectTransform>();
        Btn_FaceBook_Sequence1.Append(FaceBookRect.DOAnchorPosY(-735, 0.3f));
        Btn_FaceBook_Sequence1.Append(FaceBookRect.DOAnchorPosY(-785, 0.2f));
        Btn_FaceBook_Sequence1.Append(FaceBookRect.DOAnchorPosY(-730, 0.2f));
        Btn_FaceBook_Sequence1.Play();

        // The extra idle bounce for the FaceBook button begins 1.9 s later from its own coroutine.
        StartCoroutine(FaceBookMotion());

        Btn_TapToStart_Sequence1.Append(Btn_TapToStart.GetComponent<Text>().DOFade(1, 1.0f));
        Btn_TapToStart_Sequence1.Append(Btn_TapToStart.GetComponent<Text>().DOFade(0, 1.0f));
        Btn_TapToStart_Sequence1.Play();
        // Yoyo loops make the prompt fade in and out smoothly for up to 1000 cycles of 1 s.
        Btn_TapToStart_Sequence1.SetLoops(1000, LoopType.Yoyo);

        //노애드 유무에 따라 갱신
        if (BuyNoAds == 0)
        {
            Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(726, 0.5f).SetEase(Ease.OutBack).SetDelay(0.5f);
            Btn_Shop.GetComponent<RectTransform>().DOAnchorPosY(726, 0.5f).SetEase(Ease.OutBack).SetDelay(0.8f);
        }
        else if (BuyNoAds == 1)
        {
            Btn_NoAds.GetComponent<RectTransform>().DOAnchorPosY(940, 0.5f).SetEase(Ease.OutBack).SetDelay(0.5f);
            Btn_Shop.GetComponent<RectTransform>().DOAnchorPosY(940, 0.5f).SetEase(Ease.OutBack).SetDelay(0.8f);
        }
    }

    //게임 시작시 애니메이션 끄기
    public void KillStartAnim()
    {
        // Killing a DOTween tween leaves the target where it is, so the menu items freeze
        // mid-motion rather than jumping back. The FaceBook loop from FaceBookMotion is a local
        // sequence and is not included here.
        Img_Title_Sequence1.Kill();
        Img_Title_Sequence2.Kill();
        Img_Title_Sequence3.Kill();
        Img_Gonaldo_Sequence1.Kill();
        Btn_ChangeBall_Sequence1.Kill();
        Btn_StarRate_Sequence1.Kill();
        Btn_FaceBook_Sequence1.Kill();
        Btn_TapToStart_Sequence1.Kill();
        Btn_NoAds_Sequence1.Kill();
        Btn_Shop_Sequence1.Kill();
    }



    /// <summary>
    /// Result-screen entry: the interstitial request goes to InterAdsManager, input is blocked for
    /// 1.3 s while the widgets animate in, and then the two delayed pulse animations start.
    /// </summary>
    void EndProcess()
    {
        InterAdsManagerObj.GetComponent<InterAdsManager>().ShowInterAds();

        // The coroutine starts before the panel is shown, but it waits 1.3 s before hiding it, so
        // the order makes no difference.
        StartCoroutine(BlockPanelActiveFalse());
        
        Panel_Block.SetActive(true);

        //Score
        Sequence ScoreSeq = DOTween.Sequence();
        // Each result widget drops in with a small overshoot. The start delays run from 0.2 s
        // (score, restart) through 0.3 to 0.7 s for the button rows, so they arrive in sequence.
        ScoreSeq.PrependInterval(0.2f);
        ScoreSeq.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(744, 0.5f));
        ScoreSeq.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(784, 0.2f));
        ScoreSeq.Append(Img_Score.GetComponent<RectTransform>().DOAnchorPosY(774, 0.2f));

        Sequence ScoreXSeq = DOTween.Sequence();
        ScoreXSeq.PrependInterval(0.2f);
        ScoreXSeq.Append(Img_Score.transform.DOScaleX(1.2f, 0.4f));
        ScoreXSeq.Append(Img_Score.transform.DOScaleX(1f, 0.3f));

        //ResultScore
        Sequence ResultScoreSeq = DOTween.Sequence();
        ResultScoreSeq.Append(Result_ScoreText.GetComponent<RectTransform>().DOAnchorPosY(517, 0.5f));
        ResultScoreSeq.Append(Result_ScoreText.GetComponent<RectTransform>().DOAnchorPosY(567, 0.2f));
        ResultScoreSeq.Append(Result_ScoreText.GetComponent<RectTransform>().DOAnchorPosY(547, 0.2f));

        Sequence ResultScoreXSeq = DOTween.Sequence();
        ResultScoreXSeq.Append(Result_ScoreText.transform.DOScaleX(1.2f, 0.4f));
        ResultScoreXSeq.Append(Result_ScoreText.transform.DOScaleX(0.9f, 0.3f));
        ResultScoreXSeq.Append(Result_ScoreText.transform.DOScaleX(1.1f, 0.3f));

        //BestScoreImg
        Sequence BestScoreXSeq = DOTween.Sequence();
        BestScoreXSeq.PrependInterval(0.4f);
        BestScoreXSeq.Append(Img_BestScore.transform.DOScaleX(1.3f, 0.4f));
        BestScoreXSeq.Append(Img_BestScore.transform.DOScaleX(1f, 0.4f));

        //BestScoreText
        Sequence BestScoreTextxSeq = DOTween.Sequence();
        BestScoreTextxSeq.PrependInterval(0.4f);
        BestScoreTextxSeq.Append(BestScoreText.transform.DOScaleX(1.3f, 0.4f));
        BestScoreTextxSeq.Append(BestScoreText.transform.DOScaleX(1f, 0.4f));

        Sequence ReStartSeq = DOTween.Sequence();
        ReStartSeq.PrependInterval(0.2f);
        ReStartSeq.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(24, 0.3f));
        ReStartSeq.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(-24, 0.3f));
        ReStartSeq.Append(Btn_Re.GetComponent<RectTransform>().DOAnchorPosY(-14, 0.3f));

        //RewardAds
        Sequence ReWardAdsMove = DOTween.Sequence();
        ReWardAdsMove.PrependInterval(0.3f);
        ReWardAdsMove.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-294, 0.3f));
        ReWardAdsMove.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-334, 0.3f));
        ReWardAdsMove.Append(Btn_RewardAd.GetComponent<RectTransform>().DOAnchorPosY(-324, 0.3f));

        //PlusSoccerBall
        Sequence PlusSoccer = DOTween.Sequence();
        PlusSoccer.PrependInterval(0.4f);
        PlusSoccer.Append(Btn_PlusScoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-294, 0.3f));
        PlusSoccer.Append(Btn_PlusScoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-334, 0.3f));
        PlusSoccer.Append(Btn_PlusScoccerBall.GetComponent<RectTransform>().DOAnchorPosY(-324, 0.3f));

        //Leaderboard
        Sequence LeaderBoard = DOTween.Sequence();
        LeaderBoard.PrependInterval(0.5f);
        LeaderBoard.Append(Btn_leaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-578, 0.3f));
        LeaderBoard.Append(Btn_leaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-618, 0.3f));
        LeaderBoard.Append(Btn_leaderBoard.GetComponent<RectTransform>().DOAnchorPosY(-608, 0.3f));


        //Share
        Sequence Share = DOTween.Sequence();
        Share.PrependInterval(0.6f);
        Share.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-578, 0.3f));
        Share.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-618, 0.3f));
        Share.Append(Btn_Share.GetComponent<RectTransform>().DOAnchorPosY(-608, 0.3f));

        //Home
        Sequence Home = DOTween.Sequence();
        Home.PrependInterval(0.7f);
        Home.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-578, 0.3f));
        Home.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-618, 0.3f));
        Home.Append(Btn_Home.GetComponent<RectTransform>().DOAnchorPosY(-608, 0.3f));


        // The credit and achievement buttons land at about Y 969 and 966 with no-ads bought, and
        // at Y 810 without it, matching the other layout choices made by this flag.
        if (BuyNoAds == 1)
        {
            //*Credit
            Sequence Credit = DOTween.Sequence();
            Credit.PrependInterval(0.6f);
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(969, 0.5f));
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(989, 0.3f));
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(969, 0.3f));

            //*Achievement
            Sequence Achievement = DOTween.Sequence();
            Achievement.PrependInterval(0.9f);
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(966, 0.5f));
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(986, 0.3f));
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(966, 0.3f));
        }
        else if(BuyNoAds == 0)
        {
            //*Credit
            Sequence Credit = DOTween.Sequence();
            Credit.PrependInterval(0.6f);
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(810, 0.5f));
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(830, 0.3f));
            Credit.Append(Btn_Credit.GetComponent<RectTransform>().DOAnchorPosY(810, 0.3f));

            //*Achievement
            Sequence Achievement = DOTween.Sequence();
            Achievement.PrependInterval(0.9f);
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(810, 0.5f));
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(830, 0.3f));
            Achievement.Append(Btn_Achievement.GetComponent<RectTransform>().DOAnchorPosY(810, 0.3f));
        }

        //Move
        if (Coin >= 300)
        {
            Sequence getBall = DOTween.Sequence();
            getBall.PrependInterval(1.3f);
            getBall.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.3f));
            getBall.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.3f));
            getBall.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.3f));

            StartCoroutine(ImgGetBallDelayAnim());
        }
        else
        {
            //갯차이미지 회색으로
            Btn_PlusScoccerBall.GetComponent<Image>().color = new Color(0.2f, 0.2f, 0.2f, 1f);

            BlockImg.SetActive(true);
            BlockImg.GetComponent<RectTransform>().anchoredPosition = new Vector3(197, -324, 0f);
        }


        // Starts the reward-ad button pulse after its own 1 s delay.
        StartCoroutine(ReWardAdsDelayAnim());
    }

    /// <summary>
    /// Lifts the input block after 1.3 s; it is the only place in this class that hides
    /// Panel_Block.
    /// </summary>
    IEnumerator BlockPanelActiveFalse()
    {
        yield return new WaitForSeconds(1.3f);
        Panel_Block.SetActive(false);
    }

    /// <summary>
    /// Two goblin pairs, at x = ±5 six units past the cursor and at x = ±3 twelve units past it.
    /// Only the first pull is null-checked.
    /// </summary>
    void GoblinPattern1()
    {
        GameObject GoblinPattern1_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition + 6);
        if (GoblinPattern1_1 != null)
        {
            GoblinPattern1_1.transform.position = BarrierPos;
            GoblinPattern1_1.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern1_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition + 6);
        GoblinPattern1_2.transform.position = BarrierPos;
        GoblinPattern1_2.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern1_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(3, GoblinYpos, BarrierCreatePosition + 12);
        GoblinPattern1_3.transform.position = BarrierPos;
        GoblinPattern1_3.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern1_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-3, GoblinYpos, BarrierCreatePosition + 12);
        GoblinPattern1_4.transform.position = BarrierPos;
        GoblinPattern1_4.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// Side goblins at x = ±6 always. Above score 100 a pipe is added at a random x, and above
    /// score 300 a pair at ±5. For example, a score of 150 gives three objects.
    /// </summary>
    void GoblinPattern2()
    {
        GameObject GoblinPattern2_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-6, GoblinYpos, BarrierCreatePosition);
        GoblinPattern2_1.transform.position = BarrierPos;
        GoblinPattern2_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern2_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(6, GoblinYpos, BarrierCreatePosition);
        GoblinPattern2_2.transform.position = BarrierPos;
        GoblinPattern2_2.transform.eulerAngles = GoblinAngle;


        if (Score > 100)
        {
            // Integer Random.Range excludes the top, so the pipe's x is one of -3 to 2.
            int PipePostion = Random.Range(-3, 3);
            GameObject GoblinPattern2_3 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
            BarrierPos.Set(PipePostion, GoblinYpos, BarrierCreatePosition + 6);
            if (GoblinPattern2_3 != null)
            {
                GoblinPattern2_3.transform.position = BarrierPos;
                GoblinPattern2_3.transform.eulerAngles = GoblinAngle;
            }
        }

        if (Score > 300)
        {
            GameObject GoblinPattern2_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition + 12);
            GoblinPattern2_4.transform.position = BarrierPos;
            GoblinPattern2_4.transform.eulerAngles = GoblinAngle;

            GameObject GoblinPattern2_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition + 12);
            GoblinPattern2_5.transform.position = BarrierPos;
            GoblinPattern2_5.transform.eulerAngles = GoblinAngle;
        }
    }

    /// <summary>
    /// Goblins at -5 and at ±6 twelve units on. Only above score 500 are +5 and a centre goblin at
    /// +6 added, which closes the gaps.
    /// </summary>
    void GoblinPattern3()
    {
        GameObject GoblinPattern3_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition);
        GoblinPattern3_1.transform.position = BarrierPos;
        GoblinPattern3_1.transform.eulerAngles = GoblinAngle;

        if (Score > 500)
        {
            GameObject GoblinPattern3_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition);
            GoblinPattern3_2.transform.position = BarrierPos;
            GoblinPattern3_2.transform.eulerAngles = GoblinAngle;

            GameObject GoblinPattern3_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition + 6);
            GoblinPattern3_3.transform.position = BarrierPos;
            GoblinPattern3_3.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern3_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(6, GoblinYpos, BarrierCreatePosition + 12);
        GoblinPattern3_4.transform.position = BarrierPos;
        GoblinPattern3_4.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern3_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-6, GoblinYpos, BarrierCreatePosition + 12);
        GoblinPattern3_5.transform.position = BarrierPos;
        GoblinPattern3_5.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// Inner pair at ±3, outer pair at ±6 six units on, and above score 500 a centre goblin at +12.
    /// </summary>
    void GoblinPattern4()
    {
        GameObject GoblinPattern4_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-3, GoblinYpos, BarrierCreatePosition);
        GoblinPattern4_1.transform.position = BarrierPos;
        GoblinPattern4_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern4_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(3, GoblinYpos, BarrierCreatePosition);
        GoblinPattern4_2.transform.position = BarrierPos;
        GoblinPattern4_2.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern4_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-6, GoblinYpos, BarrierCreatePosition + 6);
        GoblinPattern4_3.transform.position = BarrierPos;
        GoblinPattern4_3.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern4_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(6, GoblinYpos, BarrierCreatePosition + 6);
        GoblinPattern4_4.transform.position = BarrierPos;
        GoblinPattern4_4.transform.eulerAngles = GoblinAngle;

        if (Score > 500)
        {
            GameObject GoblinPattern4_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition + 12);
            GoblinPattern4_5.transform.position = BarrierPos;
            GoblinPattern4_5.transform.eulerAngles = GoblinAngle;
        }

    }

    /// <summary>
    /// Rows are placed relative to ZBarrierPosition rather than BarrierCreatePosition, at offsets
    /// 0, 6, 12, 18, 30, 36, 42 and 54. The +12 pair needs a score over 100 and the +36 pair a
    /// score over 200.
    /// </summary>
    void GoblinPattern5()
    {
        GameObject GoblinPattern5_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-6, GoblinYpos, ZBarrierPosition);
        GoblinPattern5_1.transform.position = BarrierPos;
        GoblinPattern5_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, ZBarrierPosition);
        GoblinPattern5_2.transform.position = BarrierPos;
        GoblinPattern5_2.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition);
        GoblinPattern5_3.transform.position = BarrierPos;
        GoblinPattern5_3.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(7, GoblinYpos, ZBarrierPosition);
        GoblinPattern5_4.transform.position = BarrierPos;
        GoblinPattern5_4.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-4, GoblinYpos, ZBarrierPosition + 6);
        GoblinPattern5_5.transform.position = BarrierPos;
        GoblinPattern5_5.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_6 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 6);
        GoblinPattern5_6.transform.position = BarrierPos;
        GoblinPattern5_6.transform.eulerAngles = GoblinAngle;

        if (Score > 100)
        {
            GameObject GoblinPattern5_7 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(2, GoblinYpos, ZBarrierPosition + 12);
            GoblinPattern5_7.transform.position = BarrierPos;
            GoblinPattern5_7.transform.eulerAngles = GoblinAngle;


            GameObject GoblinPattern5_8 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-6, GoblinYpos, ZBarrierPosition + 12);
            GoblinPattern5_8.transform.position = BarrierPos;
            GoblinPattern5_8.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern5_9 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-3, GoblinYpos, ZBarrierPosition + 18);
        GoblinPattern5_9.transform.position = BarrierPos;
        GoblinPattern5_9.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_10 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 18);
        GoblinPattern5_10.transform.position = BarrierPos;
        GoblinPattern5_10.transform.eulerAngles = GoblinAngle;

        //--2
        GameObject GoblinPattern5_11 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, ZBarrierPosition + 30);
        GoblinPattern5_11.transform.position = BarrierPos;
        GoblinPattern5_11.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_12 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 30);
        GoblinPattern5_12.transform.position = BarrierPos;
        GoblinPattern5_12.transform.eulerAngles = GoblinAngle;

        if (Score > 200)
        {
            GameObject GoblinPattern5_13 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-4, GoblinYpos, ZBarrierPosition + 36);
            GoblinPattern5_13.transform.position = BarrierPos;
            GoblinPattern5_13.transform.eulerAngles = GoblinAngle;

            GameObject GoblinPattern5_14 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(2, GoblinYpos, ZBarrierPosition + 36);
            GoblinPattern5_14.transform.position = BarrierPos;
            GoblinPattern5_14.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern5_15 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(0, GoblinYpos, ZBarrierPosition + 42);
        GoblinPattern5_15.transform.position = BarrierPos;
        GoblinPattern5_15.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_16 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(6, GoblinYpos, ZBarrierPosition + 42);
        GoblinPattern5_16.transform.position = BarrierPos;
        GoblinPattern5_16.transform.eulerAngles = GoblinAngle;

        //--3
        GameObject GoblinPattern5_17 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-1, GoblinYpos, ZBarrierPosition + 54);
        GoblinPattern5_17.transform.position = BarrierPos;
        GoblinPattern5_17.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern5_18 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, ZBarrierPosition + 54);
        GoblinPattern5_18.transform.position = BarrierPos;
        GoblinPattern5_18.transform.eulerAngles = GoblinAngle;
    }
    /// <summary>
    /// Always -2 at +1 and +5 at +9. Above score 100, +4 at +1 and -3 at +9 are added, forming two
    /// staggered pairs.
    /// </summary>
    void GoblinPattern6()
    {
        GameObject GoblinPattern6_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, BarrierCreatePosition + 1);
        GoblinPattern6_1.transform.position = BarrierPos;
        GoblinPattern6_1.transform.eulerAngles = GoblinAngle;

        if (Score > 100)
        {
            GameObject GoblinPattern6_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(4, GoblinYpos, BarrierCreatePosition + 1);
            GoblinPattern6_2.transform.position = BarrierPos;
            GoblinPattern6_2.transform.eulerAngles = GoblinAngle;
        }

        if (Score > 100)
        {
            GameObject GoblinPattern6_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-3, GoblinYpos, BarrierCreatePosition + 9);
            GoblinPattern6_3.transform.position = BarrierPos;
            GoblinPattern6_3.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern6_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition + 9);
        GoblinPattern6_4.transform.position = BarrierPos;
        GoblinPattern6_4.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// Two pairs 6 units wide, the second shifted 2 units left and 6 units further on, which makes
    /// a diagonal lane.
    /// </summary>
    void GoblinPattern7()
    {
        GameObject GoblinPattern7_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, BarrierCreatePosition + 4);
        GoblinPattern7_1.transform.position = BarrierPos;
        GoblinPattern7_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern7_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, BarrierCreatePosition + 4);
        GoblinPattern7_2.transform.position = BarrierPos;
        GoblinPattern7_2.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern7_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-4, GoblinYpos, BarrierCreatePosition + 10);
        GoblinPattern7_3.transform.position = BarrierPos;
        GoblinPattern7_3.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern7_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(2, GoblinYpos, BarrierCreatePosition + 10);
        GoblinPattern7_4.transform.position = BarrierPos;
        GoblinPattern7_4.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// A centre column at +6 and +12 with a left goblin at the cursor, plus extra goblins above
    /// scores of 300 and 100.
    /// </summary>
    void GoblinPattern8()
    {
        GameObject GoblinPattern8_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-6, GoblinYpos, BarrierCreatePosition);
        GoblinPattern8_1.transform.position = BarrierPos;
        GoblinPattern8_1.transform.eulerAngles = GoblinAngle;

        if (Score > 300)
        {
            GameObject GoblinPattern8_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition);
            GoblinPattern8_2.transform.position = BarrierPos;
            GoblinPattern8_2.transform.eulerAngles = GoblinAngle;
        }
        

        GameObject GoblinPattern8_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition + 6);
        GoblinPattern8_3.transform.position = BarrierPos;
        GoblinPattern8_3.transform.eulerAngles = GoblinAngle;

        if (Score > 100)
        {
            GameObject GoblinPattern8_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(6, GoblinYpos, BarrierCreatePosition + 12);
            GoblinPattern8_4.transform.position = BarrierPos;
            GoblinPattern8_4.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern8_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition + 12);
        GoblinPattern8_5.transform.position = BarrierPos;
        GoblinPattern8_5.transform.eulerAngles = GoblinAngle;

        // Random.Range(0, 4) gives 0 to 3, so values below 2 place the coin half the time, lifted
        // 2 units above goblin height.
        int CheckCoin = Random.Range(0, 4);
        if(CheckCoin < 2)
        {
            GameObject GoblinPattern8_6 = ObjectPool.Instance.PullObject(CoinObj.name);
            BarrierPos.Set(-6, GoblinYpos + 2, BarrierCreatePosition + 12);
            GoblinPattern8_6.transform.position = BarrierPos;
            GoblinPattern8_6.transform.eulerAngles = CoinAngleInit;
        }
        
    }
    /// <summary>
    /// Pair at ±3, then ±6 at +5 above score 100, then two pipes at ±4 at +10. Null checks guard
    /// only the pipe pulls.
    /// </summary>
    void GoblinPattern9()
    {
        GameObject GoblinPattern9_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-3, GoblinYpos, BarrierCreatePosition);
        GoblinPattern9_1.transform.position = BarrierPos;
        GoblinPattern9_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern9_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(3, GoblinYpos, BarrierCreatePosition);
        GoblinPattern9_2.transform.position = BarrierPos;
        GoblinPattern9_2.transform.eulerAngles = GoblinAngle;

        if (Score > 100)
        {
            GameObject GoblinPattern9_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(6, GoblinYpos, BarrierCreatePosition + 5);
            GoblinPattern9_3.transform.position = BarrierPos;
            GoblinPattern9_3.transform.eulerAngles = GoblinAngle;


            GameObject GoblinPattern9_6 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-6, GoblinYpos, BarrierCreatePosition + 5);
            GoblinPattern9_6.transform.position = BarrierPos;
            GoblinPattern9_6.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern9_4 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
        BarrierPos.Set(-4, GoblinYpos, BarrierCreatePosition + 10);
        if (GoblinPattern9_4 != null)
        {
            GoblinPattern9_4.transform.position = BarrierPos;
            GoblinPattern9_4.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern9_5 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
        BarrierPos.Set(4, GoblinYpos, BarrierCreatePosition + 10);
        if (GoblinPattern9_5 != null)
        {
            GoblinPattern9_5.transform.position = BarrierPos;
            GoblinPattern9_5.transform.eulerAngles = GoblinAngle;
        }
    }
    /// <summary>
    /// Two staggered pairs 7 units apart, with an optional centre coin between the rows.
    /// </summary>
    void GoblinPattern10()
    {
        GameObject GoblinPattern10_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(2, GoblinYpos, BarrierCreatePosition + 3);
        GoblinPattern10_1.transform.position = BarrierPos;
        GoblinPattern10_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern10_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition + 3);
        GoblinPattern10_2.transform.position = BarrierPos;
        GoblinPattern10_2.transform.eulerAngles = GoblinAngle;

        // Range -4 to 3 gives 8 outcomes, and 6 of them (-4 to 1) are below 2, so the coin appears
        // 75% of the time.
        int CheckCoin = Random.Range(-4, 4);
        if (CheckCoin < 2)
        {
            GameObject GoblinPattern10_3 = ObjectPool.Instance.PullObject(CoinObj.name);
            BarrierPos.Set(0, GoblinYpos + 2, BarrierCreatePosition + 6);
            GoblinPattern10_3.transform.position = BarrierPos;
            GoblinPattern10_3.transform.eulerAngles = CoinAngleInit;
        }

        GameObject GoblinPattern10_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, BarrierCreatePosition + 10);
        GoblinPattern10_4.transform.position = BarrierPos;
        GoblinPattern10_4.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern10_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition + 10);
        GoblinPattern10_5.transform.position = BarrierPos;
        GoblinPattern10_5.transform.eulerAngles = GoblinAngle;
    }
    /// <summary>
    /// A long run relative to ZBarrierPosition with rows every 6 units from 0 to 54. The +18 pair
    /// needs a score over 200 and the extra goblin at +36 a score over 300. Two placements use a
    /// literal Vector3 with y = 0 instead of BarrierPos.
    /// </summary>
    void GoblinPattern11()
    {
        GameObject GoblinPattern11_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(6, GoblinYpos, ZBarrierPosition);
        GoblinPattern11_1.transform.position = BarrierPos;
        GoblinPattern11_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(1, GoblinYpos, ZBarrierPosition);
        GoblinPattern11_2.transform.position = new Vector3(2, 0, ZBarrierPosition);
        GoblinPattern11_2.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-7, GoblinYpos, ZBarrierPosition);
        GoblinPattern11_3.transform.position = BarrierPos;
        GoblinPattern11_3.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 6);
        GoblinPattern11_4.transform.position = BarrierPos;
        GoblinPattern11_4.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_5 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-3, GoblinYpos, ZBarrierPosition + 6);
        GoblinPattern11_5.transform.position = BarrierPos;
        GoblinPattern11_5.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_6 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, ZBarrierPosition + 12);
        GoblinPattern11_6.transform.position = BarrierPos;
        GoblinPattern11_6.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_7 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, ZBarrierPosition + 12);
        GoblinPattern11_7.transform.position = BarrierPos;
        GoblinPattern11_7.transform.eulerAngles = GoblinAngle;

        if (Score > 200)
        {
            GameObject GoblinPattern11_8 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(3, GoblinYpos, ZBarrierPosition + 18);
            GoblinPattern11_8.transform.position = BarrierPos;
            GoblinPattern11_8.transform.eulerAngles = GoblinAngle;

            GameObject GoblinPattern11_9 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-4, GoblinYpos, ZBarrierPosition + 18);
            GoblinPattern11_9.transform.position = BarrierPos;
            GoblinPattern11_9.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern11_10 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 24);
        GoblinPattern11_10.transform.position = BarrierPos;
        GoblinPattern11_10.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_11 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, ZBarrierPosition + 24);
        GoblinPattern11_11.transform.position = BarrierPos;
        GoblinPattern11_11.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_12 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(2, GoblinYpos, ZBarrierPosition + 30);
        GoblinPattern11_12.transform.position = BarrierPos;
        GoblinPattern11_12.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_13 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-4, GoblinYpos, ZBarrierPosition + 30);
        GoblinPattern11_13.transform.position = BarrierPos;
        GoblinPattern11_13.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_14 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 36);
        GoblinPattern11_14.transform.position = BarrierPos;
        GoblinPattern11_14.transform.eulerAngles = GoblinAngle;

        if (Score > 300)
        {
            GameObject GoblinPattern11_15 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-1, GoblinYpos, ZBarrierPosition + 36);
            GoblinPattern11_15.transform.position = BarrierPos;
            GoblinPattern11_15.transform.eulerAngles = GoblinAngle;
        }

        GameObject GoblinPattern11_16 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, ZBarrierPosition + 42);
        GoblinPattern11_16.transform.position = new Vector3(5, 0, ZBarrierPosition + 42);
        GoblinPattern11_16.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_17 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-1, GoblinYpos, ZBarrierPosition + 42);
        GoblinPattern11_17.transform.position = BarrierPos;
        GoblinPattern11_17.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_18 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(4, GoblinYpos, ZBarrierPosition + 48);
        GoblinPattern11_18.transform.position = BarrierPos;
        GoblinPattern11_18.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_19 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-2, GoblinYpos, ZBarrierPosition + 48);
        GoblinPattern11_19.transform.position = BarrierPos;
        GoblinPattern11_19.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_20 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(2, GoblinYpos, ZBarrierPosition + 54);
        GoblinPattern11_20.transform.position = BarrierPos;
        GoblinPattern11_20.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern11_21 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-4, GoblinYpos, ZBarrierPosition + 54);
        GoblinPattern11_21.transform.position = BarrierPos;
        GoblinPattern11_21.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// Alternates between calls. When EasyPattern is false it sets the flag and places two goblins
    /// only if the best score is over 300, otherwise nothing. The next call places three goblins
    /// and clears the flag.
    /// </summary>
    public void GoblinPattern12()
    {
        if (EasyPattern == false)
        {
            EasyPattern = true;

            if (BestScore > 300)
            {
                GameObject easy_Pattern_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                easy_Pattern_1.transform.position = new Vector3(0, GoblinYpos, BarrierCreatePosition + 3);
                easy_Pattern_1.transform.eulerAngles = GoblinAngle;

                GameObject easy_Pattern_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
                easy_Pattern_2.transform.position = new Vector3(5, GoblinYpos, BarrierCreatePosition + 9);
                easy_Pattern_2.transform.eulerAngles = GoblinAngle;
            }
        }
        else
        { 
            GameObject easy_Pattern_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            easy_Pattern_1.transform.position = new Vector3(0, GoblinYpos, BarrierCreatePosition + 3);
            easy_Pattern_1.transform.eulerAngles = GoblinAngle;


            GameObject easy_Pattern_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            easy_Pattern_2.transform.position = new Vector3(5, GoblinYpos, BarrierCreatePosition + 9);
            easy_Pattern_2.transform.eulerAngles = GoblinAngle;

            GameObject easy_Pattern_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            easy_Pattern_3.transform.position = new Vector3(-5, GoblinYpos, BarrierCreatePosition + 9);
            easy_Pattern_3.transform.eulerAngles = GoblinAngle;

            EasyPattern = false;
        }

    }

    /// <summary>
    /// Pair at +5 and -1 with a 50% centre coin. The second pair at +10 depends on the saved best
    /// score, not the current score.
    /// </summary>
    void GoblinPattern13()
    {
        GameObject GoblinPattern13_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition);
        GoblinPattern13_1.transform.position = BarrierPos;
        GoblinPattern13_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern13_2 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-1, GoblinYpos, BarrierCreatePosition);
        GoblinPattern13_2.transform.position = BarrierPos;
        GoblinPattern13_2.transform.eulerAngles = GoblinAngle;

        int CheckCoin = Random.Range(0, 4);
        if (CheckCoin < 2)
        {
            GameObject GoblinPattern13_5 = ObjectPool.Instance.PullObject(CoinObj.name);
            BarrierPos.Set(0, GoblinYpos + 2, BarrierCreatePosition + 5);
            GoblinPattern13_5.transform.position = BarrierPos;
            GoblinPattern13_5.transform.eulerAngles = CoinAngleInit;
        }

        if (BestScore > 300)
        {
            GameObject GoblinPattern13_3 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(1, GoblinYpos, BarrierCreatePosition + 10);
            GoblinPattern13_3.transform.position = BarrierPos;
            GoblinPattern13_3.transform.eulerAngles = GoblinAngle;

            GameObject GoblinPattern13_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
            BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition + 10);
            GoblinPattern13_4.transform.position = BarrierPos;
            GoblinPattern13_4.transform.eulerAngles = GoblinAngle;
        }
    }

    /// <summary>
    /// Goblins at ±5 around a centre pipe placed 5 units further on, with a 50% coin at the cursor
    /// itself.
    /// </summary>
    void GoblinPattern14()
    {
        GameObject GoblinPattern14_1 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(5, GoblinYpos, BarrierCreatePosition + 5);
        GoblinPattern14_1.transform.position = BarrierPos;
        GoblinPattern14_1.transform.eulerAngles = GoblinAngle;

        GameObject GoblinPattern14_2 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
        BarrierPos.Set(0, GoblinYpos, BarrierCreatePosition + 10);
        if (GoblinPattern14_2 != null)
        {
            GoblinPattern14_2.transform.position = BarrierPos;
            GoblinPattern14_2.transform.eulerAngles = GoblinAngle;
        }

        int CheckCoin = Random.Range(0, 4);
        if (CheckCoin < 2)
        {
            GameObject GoblinPattern14_3 = ObjectPool.Instance.PullObject(CoinObj.name);
            BarrierPos.Set(0, GoblinYpos + 2, BarrierCreatePosition );
            GoblinPattern14_3.transform.position = BarrierPos;
            GoblinPattern14_3.transform.eulerAngles = CoinAngleInit;
        }

        GameObject GoblinPattern14_4 = ObjectPool.Instance.PullObject(StandGoblinObj.name);
        BarrierPos.Set(-5, GoblinYpos, BarrierCreatePosition + 5);
        GoblinPattern14_4.transform.position = BarrierPos;
        GoblinPattern14_4.transform.eulerAngles = GoblinAngle;
    }

    /// <summary>
    /// A single drum at a random x from -3 to 2, five units past the cursor; it is placed only when
    /// the pool returns an object.
    /// </summary>
    void GoblinPattern15()
    {
        GameObject GoblinPattern15_2 = ObjectPool.Instance.PullObject(DrumGoblinObj.name);
        int PipePostion = Random.Range(-3, 3);
        BarrierPos.Set(PipePostion, GoblinYpos, BarrierCreatePosition + 5);
        if (GoblinPattern15_2 != null)
        {
            GoblinPattern15_2.transform.position = BarrierPos;
            GoblinPattern15_2.transform.eulerAngles = GoblinAngle;
        }

    }

    /// <summary>
    /// Two pipes at independent random x positions, 5 units apart in Z, so they may line up or be
    /// offset.
    /// </summary>
    void GoblinPattern16()
    {
        GameObject GoblinPattern16_2 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
        int PipePostion = Random.Range(-3, 3);
        BarrierPos.Set(PipePostion, GoblinYpos, BarrierCreatePosition + 5);
        if (GoblinPattern16_2 != null)
        {
            GoblinPattern16_2.transform.position = BarrierPos;
            GoblinPattern16_2.transform.eulerAngles = GoblinAngle;
        }

        int PipePostion2 = Random.Range(-3, 3);
        GameObject GoblinPattern16_3 = ObjectPool.Instance.PullObject(PipeGoblingObj.name);
        BarrierPos.Set(PipePostion2, GoblinYpos, BarrierCreatePosition + 10);
        if (GoblinPattern16_3 != null)
        {
            GoblinPattern16_3.transform.position = BarrierPos;
            GoblinPattern16_3.transform.eulerAngles = GoblinAngle;
        }
    }

    /// <summary>
    /// Declining the continue: closes the continue UI and finishes the run as a normal game over.
    /// </summary>
    public void GiveUpProcess()
    {

        ContinueUIManager.GetComponent<continueUImanager>().ActiveFalseContinueUI();
        AudioManager.Instance().PlayEndingSound();
        GameOverProcess();

    }
    /// <summary>
    /// Freezes the run for the continue offer without saving the score or showing results. Setting
    /// AdsCheck here makes a later death skip the offer.
    /// </summary>
    public void ContinueProcess()
    {
        AdsCheck = true;
        CheckGameOver = true;
        ContinueUIManager.GetComponent<continueUImanager>().ContinueAnimation();

        //게임 오버시 회전하는 볼들 회전 멈춤
        GameObject[] rotateBalls = GameObject.FindGameObjectsWithTag("RotateBall");
        foreach (GameObject destBall in rotateBalls)
        {
            destBall.GetComponent<rotateBall>().GameOver();
        }

        //전진볼 멈춤
        gameObject.GetComponent<BallMove>().IsGameOver = true;

        MainCamera.GetComponent<FollowBallCamera>().IsGameOver = true;
        AudioManager.Instance().PlayContinuePopUp();
    }

    /// <summary>
    /// Resumes a frozen run with one life (only the Life3 icon), 3 s of invulnerability and the
    /// ball, camera and rotating balls restarted, and puts the HUD back in place of any result
    /// widgets.
    /// </summary>
    public void revival()
    {
        // Matches the icon state used for Life == 1, so the next hit takes Life to 0.
        Life = 1;
        Life3.SetActive(true);

        // Stays true, so the next death goes straight to GameOverProcess.
        AdsCheck = true;
        ContinueUIManager.GetComponent<continueUImanager>().ActiveFalseContinueUI();

        NoDamageProcess();

        GameObject[] rotateBalls = GameObject.FindGameObjectsWithTag("RotateBall"); //부활 시점에 공들의 회전을 다시 시작하도록
        foreach (GameObject destBall in rotateBalls)
        {
            destBall.GetComponent<rotateBall>().revival();
        }

        gameObject.GetComponent<BallMove>().IsGameOver = false;
        gameObject.GetComponent<BallMove>().revival();

        MainCamera.GetComponent<FollowBallCamera>().IsGameOver = false;
        MainCamera.GetComponent<FollowBallCamera>().revival();

        CheckGameOver = false;
        Btn_Panel.SetActive(false);
        Btn_Credit.SetActive(false);
        Btn_Home.SetActive(false);
        Btn_RewardAd.SetActive(false);
        Btn_PlusScoccerBall.SetActive(false);
        Btn_Share.SetActive(false);
        Btn_leaderBoard.SetActive(false);
        BestScoreText.gameObject.SetActive(false);
        Result_ScoreText.gameObject.SetActive(false);
        Btn_Achievement.SetActive(false);
        Img_Score.SetActive(false);
        Img_BestScore.SetActive(false);

        BestScoreText.text = string.Empty;
        Result_ScoreText.text = string.Empty;
        Btn_Pause.SetActive(true);
        ScoreTxt.gameObject.SetActive(true);
        ScoreTxt_Shadow.gameObject.SetActive(true);

    }


    //SelectBallScene에서 Ball 선택할 때 캐릭터 구성 시 차일드볼로 변경
    public void SetChildBall(GameObject ChildB)
    {
        // Swaps the skin ball and the material that OnDamage restores. The renderer and
        // SetFirstParent cached in Start are not updated.
        PlayerSkinBall = ChildB;
        BallMaterial = PlayerSkinBall.GetComponent<Renderer>().sharedMaterial;
        OriginalColor = new Color(1f, 1f, 1f, 1f);
    }

    //광고를 시청했는지 유무 변경
    public void ShowADs()
    {
        // Marks the continue as used, so a later death at 0 lives leads to the result screen.
        AdsCheck = true;
    }

    /// <summary>
    /// After 3 s, every active object tagged "FeverItem" has its motion zeroed and is returned to
    /// the pool. Each one must carry DestroyBarrier, or the loop throws.
    /// </summary>
    IEnumerator objectOffFeverItem()
    {
        yield return new WaitForSeconds(3f);
        GameObject[] FeverItems = GameObject.FindGameObjectsWithTag("FeverItem");
        foreach (GameObject destFeverItem in FeverItems)
        {
            destFeverItem.GetComponent<DestroyBarrier>().rigidZero();
            ObjectPool.Instance.PushObject(destFeverItem.gameObject);
        }
    }

    /// <summary>
    /// After 1.9 s, starts an idle bounce on the FaceBook button. Each loop is a 0.8 s pause plus
    /// 1.1 s of motion, for up to 1000 loops.
    /// </summary>
    IEnumerator FaceBookMotion()
    {
        yield return new WaitForSeconds(1.9f);
        RectTransform FaceBookRect = Btn_FaceBook.GetComponent<RectTransform>();
        Sequence Btn_FaceBook_Sequence2 = DOTween.Sequence();
        Btn_FaceBook_Sequence2.PrependInterval(0.8f);
        Btn_FaceBook_Sequence2.Append(FaceBookRect.DOAnchorPosY(-670, 0.2f));
        Btn_FaceBook_Sequence2.Append(FaceBookRect.DOAnchorPosY(-735, 0.3f));
        Btn_FaceBook_Sequence2.Append(FaceBookRect.DOAnchorPosY(-710, 0.3f));
        Btn_FaceBook_Sequence2.Append(FaceBookRect.DOAnchorPosY(-725, 0.3f));
        Btn_FaceBook_Sequence2.SetLoops(1000);
    }
    /// <summary>
    /// Checks once per second. When the wall cursor is less than 100 units ahead, one CreateWall
    /// call adds two rows, so walls advance at most 2 × WallCreateTerm units per second.
    /// </summary>
    IEnumerator CreateWallCoroutine()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            if (playerTranform.position.z + 100 > WallCreatePosition)
            {
                CreateWall();
            }
        }
    }
    /// <summary>
    /// Every 0.5 s, if the barrier cursor is less than 85 units ahead, it moves forward by
    /// BarrierTerm plus the one-time InitBarrierPos. Waves spawn only after IsGameStart, but the
    /// cursor moves even before that.
    /// </summary>
    IEnumerator CreateBarrierCoroutine() //Barrier 체크 코루틴
    {
        while (true)
        {
            yield return new WaitForSeconds(0.5f);
            if (playerTranform.position.z + 85f > BarrierCreatePosition)
            {
                BarrierCreatePosition = BarrierCreatePosition + BarrierTerm + InitBarrierPos;
                InitBarrierPos = 0f;
                if (IsGameStart == true)
                {
                    // Once the score passes the threshold, this tick spawns a keeper with a fever
                    // item above it instead of a normal wave. For example, a threshold of 100
                    // triggers at score 101 and then moves to 200.
                    if (Score > CreateCoinTerm)
                    {
                        BarrierCreatePosition = BarrierCreatePosition + BarrierTerm + 5;
                        CreateCoinTerm = (CreateCoinTerm + 100);
                        // The keeper and the fever item share one random x from -3 to 2. The
                        // keeper stands 3 units before the cursor and the item floats at height
                        // 4.1 three units past it; the cursor then moves 5 more.
                        int TouchObj = Random.Range(-3, 3);
                        GameObject Keeper_Ball_1 = ObjectPool.Instance.PullObject(KeeperGoblinObj.name);
                        Keeper_Ball_1.transform.position = new Vector3(TouchObj, 0, BarrierCreatePosition - 3);
                        Keeper_Ball_1.transform.eulerAngles = GoblinAngle;

                        GameObject FeverBall = ObjectPool.Instance.PullObject(FeverItem.name);
                        FeverBall.transform.position = new Vector3(TouchObj, 4.1f, BarrierCreatePosition + 3);
                        FeverBall.transform.eulerAngles = FeverAngleInit;

                        BarrierCreatePosition = BarrierCreatePosition + 5;
                    }
                    else
                    {
                        CreateBarrier();
                    }
                }
            }
        }
    }  

    /// <summary>
    /// After 1 s, the reward button pulses to 1.3× and back every 1.4 s, including a 0.5 s pause,
    /// for up to 1000 loops.
    /// </summary>
    IEnumerator ReWardAdsDelayAnim()
    {
        yield return new WaitForSeconds(1f);
        Sequence Sequence1 = DOTween.Sequence();
        Sequence1.PrependInterval(0.5f);
        Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.3f));
        Sequence1.Append(Btn_RewardAd.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.6f));
        Sequence1.SetLoops(1000);
    }

    /// <summary>
    /// Stores its sequence in a field so that KillImgGetBallAnim can stop it; each loop is a 1 s
    /// pause followed by a 0.9 s pop.
    /// </summary>
    IEnumerator ImgGetBallDelayAnim()
    {
        yield return new WaitForSeconds(2f);
        Img_GetABall_1_Sequence1 = DOTween.Sequence();
        Img_GetABall_1_Sequence1.PrependInterval(1f);
        Img_GetABall_1_Sequence1.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.3f));
        Img_GetABall_1_Sequence1.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(0.8f, 0.8f, 0.8f), 0.3f));
        Img_GetABall_1_Sequence1.Append(Img_GetABall.GetComponent<RectTransform>().DOScale(new Vector3(1f, 1f, 1f), 0.3f));
        Img_GetABall_1_Sequence1.SetLoops(1000);
    }

    /// <summary>
    /// Stops the looping get-a-ball pulse that ImgGetBallDelayAnim started.
    /// </summary>
    public void KillImgGetBallAnim()
    {
        Img_GetABall_1_Sequence1.Kill();
    }

    /// <summary>
    /// Checks once per second and places at most one tile per tick while the tile cursor is less
    /// than 100 units ahead.
    /// </summary>
    IEnumerator StartCreateTile()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            if (playerTranform.position.z + 100 > TileCreatePosition)
            {
                CreateTile();
            }
        }
    }

    /// <summary>
    /// Awards at most one point per 0.1 s tick, so at most 10 points per second. SaveZ moves to the
    /// current Z, so any distance past the step is dropped. For example, with a step of 10 and
    /// SaveZ 0, reaching Z 10.5 scores a point and the next point needs Z above 20.5.
    /// </summary>
    IEnumerator UpdateScore()
    {
        // A single cached wait object is reused on every tick.
        WaitForSeconds UpdateTerm = new WaitForSeconds(0.1f);

        while (true)
        {
            if (IsGameStart == true)
            {
                if (SaveZ + PlusScorePer_Z < playerTranform.position.z)
                {
                    SaveZ = playerTranform.position.z;
                    Score = Score + 1;
                    ScoreTxt.text = Score + " M";
                    ScoreTxt_Shadow.text = Score + " M";
                }
            }


            yield return UpdateTerm;
        }
    }

    /// <summary>
    /// Six ticks, 0.3 s apart. Each tick draws 0 to 6 and spawns one burst for 1 to 6; a 0 spawns
    /// nothing, so each tick has a 6 in 7 chance.
    /// </summary>
    IEnumerator GoalParticle() //Fire Item 동작시 파티클 작동
    {
        WaitForSeconds CoinUpdateTerm = new WaitForSeconds(0.3f);
        for (int i = 0; i < 6; i++)
        {
            yield return CoinUpdateTerm;
            int RandomParticle = Random.Range(0, 7);
            // The same random value from -5 to 4 sets x and shifts Z. For example, -2 puts the
            // burst at x = -2 and Z = player + 38, or player + 33 for the yellow bursts.
            int RandomParitclePos = Random.Range(-5, 5);
            int RandomParitclePosY = Random.Range(0, 2);
            if (RandomParticle == 1)
            {
                GameObject Goal_CoinParticle_2 = ObjectPool.Instance.PullObject(GreenLargePaticle.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f+ RandomParitclePosY, (playerTranform.position.z + 40) + RandomParitclePos);
                Goal_CoinParticle_2.transform.position = GoalParticleVector;
                Goal_CoinParticle_2.transform.eulerAngles = GoblinAngle;
            }
            if (RandomParticle == 2)
            {
                GameObject Goal_CoinParticle_1 = ObjectPool.Instance.PullObject(GreenSmallParticle.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f+ RandomParitclePosY, (playerTranform.position.z + 40) + RandomParitclePos);
                Goal_CoinParticle_1.transform.position = GoalParticleVector;
                Goal_CoinParticle_1.transform.eulerAngles = GoblinAngle;
            }

            if (RandomParticle == 3)
            {
                GameObject Goal_CoinParticle_3 = ObjectPool.Instance.PullObject(BlueLargeParticle.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f+ RandomParitclePosY, (playerTranform.position.z + 40) + RandomParitclePos);
                Goal_CoinParticle_3.transform.position = GoalParticleVector;
                Goal_CoinParticle_3.transform.eulerAngles = GoblinAngle;
            }

            if (RandomParticle == 4)
            {
                GameObject Goal_CoinParticle_5 = ObjectPool.Instance.PullObject(YellowLargeParitlce.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f+ RandomParitclePosY, (playerTranform.position.z + 35) + RandomParitclePos);
                Goal_CoinParticle_5.transform.position = GoalParticleVector;
                Goal_CoinParticle_5.transform.eulerAngles = GoblinAngle;
            }

            if (RandomParticle == 5)
            {
                GameObject Goal_CoinParticle_6 = ObjectPool.Instance.PullObject(YellowSmallParitlce.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f + RandomParitclePosY, (playerTranform.position.z + 35) + RandomParitclePos);
                Goal_CoinParticle_6.transform.position = GoalParticleVector;
                Goal_CoinParticle_6.transform.eulerAngles = GoblinAngle;
            }

            if (RandomParticle == 6)
            {
                GameObject Goal_CoinParticle_4 = ObjectPool.Instance.PullObject(BlueSmallParticle.name);
                GoalParticleVector.Set(RandomParitclePos, 2.5f + RandomParitclePosY, (playerTranform.position.z + 40) + RandomParitclePos);
                Goal_CoinParticle_4.transform.position = GoalParticleVector;
                Goal_CoinParticle_4.transform.eulerAngles = GoblinAngle;
            }
        }

    }

    /// <summary>
    /// Shows the input-blocking panel; this method does not schedule it to be hidden again.
    /// </summary>
    public void ActiveBlockPanel()
    {
        Panel_Block.SetActive(true);
    }
}
