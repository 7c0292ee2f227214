/*
 * Builds the main run scene in one pass of Build. The first part makes the objects the ObjectPool
 * hands out, recording each in the static prefabs list through Prefab and giving the pool a copy
 * of that list. Then it lays the opening walls and tiles and builds the ball hierarchy (Player2,
 * three spinning pivots, NewBall and its skin), the camera, the managers and the canvas. The final
 * block wires these into the managers' fields. The wiring needs the objects made above it, so it
 * comes last, and many UI objects go to more than one manager.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds "Gonaldo_GameScene", the endless run: the ball Player2 with its pivots and skin, the camera, the
/// managers, the UI of the title, the run, the continue popup and the results, the course already laid
/// in front of the start, and the ObjectPool with the prefabs the scripts pull by name.
/// </summary>
public static class MainScene
{
    // Course terms (BallControl2): walls at x ±WallDist (a ball of radius 1 touches their 1-wide triggers
    // at x ±6.8, before the clamp at ±7); two wall segments a second, one floor tile a second and a goblin
    // row every half second at most, all ahead of a ball that runs 20 units a second.
    const float WallDist = 8.3f, WallTerm = 15f, TileTerm = 30f, BarrierTerm = 20f, TileStart = 90f;

    /// <summary>
    /// Holds the objects passed to Prefab, in call order, which is the order the pool's array gets.
    /// </summary>
    static readonly List<GameObject> prefabs = new List<GameObject>();

    public static void Build()
    {
        // The list is static and outlives a Build call, so without this clear a second Build would
        // hand the pool every prefab twice.
        prefabs.Clear();
        // ---- prefabs the pool hands out ----
        GameObject[] lands = new GameObject[8];
        // Wall prefabs Land1 to Land8, built at the origin with no turn; the course walls below
        // are built separately and are not pooled prefabs.
        for (int i = 0; i < 8; i++) lands[i] = Prefab(Land(i + 1, Vector3.zero, 0f));
        // Each returns what Kit.Prefab gives back, while the list keeps the object passed in; the
        // returned ones are what BallControl2 gets at the end.
        GameObject tile = Prefab(Tile(0f));
        GameObject stand = Prefab(Goblin("StandGoblin")), drum = Prefab(Goblin("DrumGoblin")), pipe = Prefab(Goblin("PipeGoblin"));

        // The keeper's own object gets a body but no collider; its only collider is the hands
        // trigger two levels down.
        GameObject keeper = Kit.Obj("KeeperGoblin", null, default, "KeeperGoblin");
        Kit.Render(keeper, "KeeperGoblin");
        keeper.AddComponent<Animator>();
        // With Kit.Body's defaults this body has no gravity, is not kinematic and has mass 1.
        Kit.Body(keeper);
        keeper.AddComponent<GoblinKeeperMove>().IsKeeper = true;
        GameObject keeperBody = Kit.Obj("KeeperBody", keeper.transform);
        // A 2 wide, 3 high, 1 deep trigger tagged KeeperBarrier, separate from the Barrier tag the
        // running goblins carry.
        Kit.Box(Kit.Obj("KeeperHands", keeperBody.transform, default, "KeeperBarrier"), new Vector3(2f, 3f, 1f), true);
        // Here the return value is dropped, and the keeper, coin and fever variables are the ones
        // wired later.
        Prefab(keeper);

        GameObject coin = Kit.Obj("Coin", null, default, "Coin");
        Kit.Render(coin, "Coin");
        // A trigger of radius 0.8, a little smaller than the ball's trigger of radius 1.
        Kit.Sphere(coin, 0.8f, true);
        coin.AddComponent<DestroyBarrier>().IsCoin = true;
        Prefab(coin);

        GameObject fever = Kit.Obj("FeverItem", null, default, "FeverItem");
        Kit.Render(fever, "FeverBall");
        // A tall 4 by 10 by 4 trigger; its body has no gravity.
        Kit.Box(fever, new Vector3(4f, 10f, 4f), true);
        Kit.Body(fever);
        fever.AddComponent<DestroyBarrier>().IsFeverItem = true;
        Prefab(fever);

        // The names stay exactly as spelled, since the particle fields below take fx by index in
        // this order, so index 6 is CoinParticle.
        string[] effects = { "GreenSmallParticle", "GreenLargePaticle", "BlueLargeParticle", "BlueSmallParticle", "YellowSmallParitlce", "YellowLargeParitlce", "CoinParticle" };
        GameObject[] fx = new GameObject[effects.Length];
        for (int i = 0; i < effects.Length; i++)
        {
            fx[i] = Kit.Obj(effects[i]);
            fx[i].AddComponent<ParticleSystem>();
            Prefab(fx[i]);
        }

        // Made with no parent, so it is a loose UI object until something places it under a
        // canvas.
        GameObject coinSprite = Kit.Img("CoinSprite", null).gameObject;
        coinSprite.tag = "CoinSprite";
        coinSprite.AddComponent<eraseCoinSprite>();
        Prefab(coinSprite);

        // ToArray copies the list, so by this line the pool holds all 23 prefabs: 8 lands, the
        // tile, 3 goblins, the keeper, the coin, the fever item, 7 effects and the coin sprite.
        Kit.Obj("ObjectPool").AddComponent<ObjectPool>().Prefabs = prefabs.ToArray();

        // ---- the course laid before the start (walls are made from z 115 on, tiles from TileStart on) ----
        for (int i = 0; i < 10; i++)
        {
            // Ten pairs, with centres at z -20, -5, … 115, 15 apart, so the 15-long boxes meet end
            // to end. The left side runs Land1 to Land8 and then 1, 2, while the right side is
            // turned 180° and runs 8 down to 1, then 8, 7.
            Land(i % 8 + 1, new Vector3(-WallDist, 0f, -20f + i * WallTerm), 0f);
            Land(8 - i % 8, new Vector3(WallDist, 0f, -20f + i * WallTerm), 180f);
        }
        // The tiles are placed at z -30, 0, 30, 60 and 90, and the loop stops at TileStart,
        // inclusive.
        for (float z = -30f; z <= TileStart; z += TileTerm) Tile(z);

        // ---- the ball: Player2 runs, the pivots spin, NewBall moves between them, the skin shows the ball ----
        Vector3 start = new Vector3(0f, 1f, 0f);
        // With Body(false, true) it is a kinematic body without gravity, so BallMove moves it and
        // physics does not.
        GameObject player = Kit.Obj("Player2", null, start, "Ball");
        Kit.Sphere(player, 1f, true);
        // The trigger sphere of radius 1 is what the walls' half-width of 0.5 is measured against
        // in the header's ±6.8.
        Kit.Body(player, false, true);
        BallMove move = player.AddComponent<BallMove>();
        // Speed 20 is the 20 units a second the course terms assume.
        move.TurnValue = 8;
        move.Speed = 20;
        BallControl2 ball = player.AddComponent<BallControl2>();
        // All three pivots start at the ball's position as its children. Only FrontRotate is kept,
        // because NewBall starts under it.
        GameObject front = Pivot("FrontRotate", player);
        Pivot("LeftRotate", player);
        Pivot("RightRotate", player);
        // Kit.Obj sets the world position after parenting, so NewBall and the skin sit exactly on
        // the ball.
        GameObject newBall = Kit.Obj("NewBall", front.transform, start);
        ChangeParent change = newBall.AddComponent<ChangeParent>();
        GameObject skin = Kit.Obj("PlayerSkinBall", newBall.transform, start);
        Kit.Render(skin, "Ball_0");
        // The skin starts with Ball_0, the same material as the first of the 27 inactive skins
        // below.
        skin.AddComponent<SetFirstParent>();

        currentSelectedBall skins = Kit.Obj("currentSelectedBall").AddComponent<currentSelectedBall>();
        skins.BallArray = new GameObject[27];
        // Skins Ball_0 to Ball_26 are children of the currentSelectedBall object and all start
        // inactive.
        for (int i = 0; i < 27; i++)
        {
            skins.BallArray[i] = Kit.Obj("Skin_" + i, skins.transform);
            Kit.Render(skins.BallArray[i], "Ball_" + i);
            skins.BallArray[i].SetActive(false);
        }

        // The camera sits 8 up and 12 behind, pitched down 20°.
        GameObject cam = Kit.Obj("Main Camera", null, new Vector3(0f, 8f, -12f), "MainCamera");
        cam.transform.eulerAngles = new Vector3(20f, 0f, 0f);
        // A portrait screen: a 90° view shows the course from wall to wall where the ball runs.
        cam.AddComponent<Camera>().fieldOfView = 90f;
        // Its speed is the same 20 as BallMove.Speed.
        cam.AddComponent<FollowBallCamera>().Speed = 20;

        // ---- managers ----
        GameObject interAds = Kit.Obj("InterAdsManager");
        // The object itself, not the component, is kept, because BallControl2 takes
        // InterAdsManagerObj as a GameObject.
        interAds.AddComponent<InterAdsManager>();
        StartOutUIManager startOut = Kit.Obj("StartOutUIManager").AddComponent<StartOutUIManager>();
        EndGameAnimation end = Kit.Obj("EndGameAnimation").AddComponent<EndGameAnimation>();
        GetCoinManager getCoin = Kit.Obj("GetCoinManager").AddComponent<GetCoinManager>();
        RevivalManager revival = Kit.Obj("RevivalManager").AddComponent<RevivalManager>();
        ThirdPartiManagerIngame third = Kit.Obj("ThirdPartiManagerIngame").AddComponent<ThirdPartiManagerIngame>();
        Kit.Obj("checkAchieve").AddComponent<checkAchieve>();
        Kit.Obj("TouchManager").AddComponent<TouchManager>();
        FPSDisplay fps = Kit.Obj("FPSDisplay").AddComponent<FPSDisplay>();
        GoalManager goal = Kit.Obj("GoalUIManager").AddComponent<GoalManager>();
        // Each manager sits on its own object named after it. Only those with fields to fill are
        // kept in variables.
        continueUImanager popup = Kit.Obj("Continue_UIManager").AddComponent<continueUImanager>();

        // ---- UI: the title (shown), the run's HUD and the results (hidden until needed) ----
        Transform ui = Kit.Ui("Canvas", null).transform;
        // GameStart hides titleOutPanel, and with it the start background and the restore button (a restart skips the title).
        GameObject titleOut = Kit.Img("titleOutPanel", ui).gameObject;
        // These are children of titleOut, so hiding that one object hides them too.
        Image startBack = Kit.Img("Panel_StartBack", titleOut.transform);
        GameObject title = Kit.Img("Img_Title", ui, new Vector2(0f, 316f)).gameObject;
        GameObject hero = Kit.Img("Img_Gonaldo", ui, new Vector2(0f, 324f)).gameObject;
        Text tapToStart = Kit.Label("Btn_TapToStart", ui, "TAP TO START", new Vector2(0f, -300f));
        // Off deactivates the object and returns the same component, so a control can be hidden
        // while it is made. The start and kick buttons begin hidden.
        GameObject btnStart = Off(Kit.Btn("Btn_Start", ui, startOut.StartOutAnimation)).gameObject;
        // One click runs both listeners, BallMove's ChangeAngle and ChangeParent's
        // ClickChangeParent.
        GameObject btnKick = Off(Kit.Btn("Btn_Kick", ui, move.ChangeAngle, change.ClickChangeParent)).gameObject;
        GameObject btnChangeBall = Kit.Btn("Btn_ChangeBall", ui, ball.ChangeBallScene).gameObject;
        GameObject btnRate = Kit.Btn("Btn_StarRate", ui, third.RateUs).gameObject;
        GameObject btnFacebook = Kit.Btn("Btn_FaceBook", ui, third.FaceBook).gameObject;
        GameObject btnNoAds = Kit.Btn("Btn_NoAds", ui, third.PurchaseNoAds).gameObject;
        GameObject btnShop = Kit.Btn("Btn_Shop", ui, ball.GetBallScene).gameObject;
        GameObject btnRestore = Kit.Btn("restore", titleOut.transform, third.ReStore).gameObject;
        GameObject howToPlay = Kit.Img("Img_HowToPlay", ui).gameObject;
        Image touch = Kit.Img("Img_Touch", ui);
        // At alpha 0 the touch image is active but not seen.
        touch.color = new Color(1f, 1f, 1f, 0f);

        // The run's HUD (score, shadow and lives) starts hidden, while the coin count shows on the
        // title.
        Text score = Off(Kit.Label("ScoreTxt", ui, "0 M"));
        Text scoreShadow = Off(Kit.Label("ScoreTxt_Shadow", ui, "0 M"));
        Text coinText = Kit.Label("CoinText", ui, "0");
        // There are three life slots, each a back and a fill, all hidden.
        GameObject life1Back = Off(Kit.Img("Life1_Back", ui)).gameObject, life2Back = Off(Kit.Img("Life2_Back", ui)).gameObject, life3Back = Off(Kit.Img("Life3_Back", ui)).gameObject;
        GameObject life1 = Off(Kit.Img("Life1", ui)).gameObject, life2 = Off(Kit.Img("Life2", ui)).gameObject, life3 = Off(Kit.Img("Life3", ui)).gameObject;
        GameObject feverText = Off(Kit.Label("FeverText", ui, "FEVER")).gameObject;
        GameObject btnPanel = Off(Kit.Img("Btn_Panel", ui)).gameObject;
        // Pause and pause-home share the hidden state of the rest of the HUD.
        GameObject btnPause = Off(Kit.Btn("Btn_Pause", ui, ball.Pause)).gameObject;
        // Btn_Re shows with the panel (results, pause) and waits below the screen until the results tween brings it in.
        GameObject btnRe = Kit.Btn("Btn_Re", btnPanel.transform, end.ReStartBtn).gameObject;
        // Btn_Re is not hidden itself, since its inactive parent Btn_Panel keeps it out of view.
        btnRe.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -1400f);
        // In pause this home button calls BallControl2's ReStart, whereas the results' Btn_Home
        // calls EndGameAnimation's StartGoMainScene.
        GameObject btnPauseHome = Off(Kit.Btn("Btn_PauseHome", ui, ball.ReStart)).gameObject;

        // The results elements all start hidden.
        GameObject imgScore = Off(Kit.Img("Img_Score", ui)).gameObject;
        Text resultScore = Off(Kit.Label("Result_ScoreText", ui));
        GameObject imgBest = Off(Kit.Img("Img_BestScore", ui)).gameObject;
        Text bestScore = Off(Kit.Label("BestScoreText", ui));
        GameObject btnHome = Off(Kit.Btn("Btn_Home", ui, end.StartGoMainScene)).gameObject;
        // These two are kept as Button, because CoinRewardButton and GetBallBtn below take Button
        // and not GameObject.
        Button rewardAd = Off(Kit.Btn("Btn_RewardAd", ui, getCoin.ShowCoinAds));
        Button getBall = Off(Kit.Btn("Btn_PlusScoccerBall", ui, end.StartGoGetBallScene));
        // Below the screen until the results bring it up to y -324, where BlockImg covers it while coins are short.
        getBall.GetComponent<RectTransform>().anchoredPosition = new Vector2(197f, -1400f);
        // As a child of the get-ball button at scale zero, it takes no room until scaled up.
        GameObject imgGetBall = Kit.Img("Img_GetABall", getBall.transform).gameObject;
        imgGetBall.transform.localScale = Vector3.zero;
        // BlockImg goes to both BallControl2 and GetCoinManager.
        GameObject blockImg = Off(Kit.Img("BlockImg", ui)).gameObject;
        GameObject btnShare = Off(Kit.Btn("Btn_Share", ui, third.Share)).gameObject;
        GameObject btnLeaderBoard = Off(Kit.Btn("Btn_leaderBoard", ui, third.ShowLeaderBoard)).gameObject;
        GameObject btnAchievement = Off(Kit.Btn("Btn_Achievement", ui, third.ShowAchievement)).gameObject;
        GameObject btnCredit = Off(Kit.Img("Btn_Credit", ui)).gameObject;
        GameObject panelBlock = Off(Kit.Img("Panel_Block", ui)).gameObject;

        // The goal letters start hidden, one object per letter and a final Img_1.
        goal.Img_G = Off(Kit.Img("Img_G", ui)).gameObject;
        goal.Img_O = Off(Kit.Img("Img_O", ui)).gameObject;
        goal.Img_A = Off(Kit.Img("Img_A", ui)).gameObject;
        goal.Img_L = Off(Kit.Img("Img_L", ui)).gameObject;
        goal.Img_1 = Off(Kit.Img("Img_1", ui)).gameObject;

        // The text and the two buttons are children of ContinuePanel, so they appear only with the
        // panel.
        popup.ContinuePanel = Off(Kit.Img("ContinuePanel", ui)).gameObject;
        Kit.Label("Txt_Continue", popup.ContinuePanel.transform, "CONTINUE?");
        Kit.Btn("Btn_Revival", popup.ContinuePanel.transform, revival.ShowRevivalAds);
        Kit.Btn("Btn_GiveUp", popup.ContinuePanel.transform, ball.GiveUpProcess);

        GameObject coinPanel = Off(Kit.Img("CoinPanel", ui)).gameObject;
        // This stays active and empty, as the parent GetCoinManager gets as panel.
        GameObject coinSprites = Kit.Ui("Panel_CoinSprite", ui);
        GameObject blockGetCoin = Off(Kit.Img("BlockGetCoinBtn", ui)).gameObject;
        // The loading image is shared by ThirdPartiManagerIngame and StartOutUIManager.
        GameObject loading = Off(Kit.Img("LoadingImg", ui)).gameObject;
        loading.AddComponent<eraseloading>();
        // The frame counter's label is left visible.
        fps.FPSTxt = Kit.Label("FPSTxt", ui);

        // ---- Inspector values ----
        move.Img_HowToPlay = howToPlay;
        third.LoadingImg = loading;

        // StartOutUIManager gets the title screen's elements that its start animation hides.
        startOut.LoadingImg = loading;
        startOut.Panel_StartBack = startBack.gameObject;
        startOut.Img_Title = title;
        startOut.Img_Gonaldo = hero;
        startOut.Img_TapToStart = tapToStart.gameObject;
        startOut.Btn_Start = btnStart;
        startOut.Btn_ChangeBall = btnChangeBall;
        startOut.Btn_RatingUs = btnRate;
        startOut.Btn_FaceBook = btnFacebook;
        startOut.Btn_NoAds = btnNoAds;
        startOut.Btn_Restore = btnRestore;

        // Most of these objects also go to BallControl2 below. A UI element replaced here must be
        // replaced in both places, or the two managers will act on different objects.
        end.BlockPanel = panelBlock;
        end.txt_Coin = coinText;
        end.Img_Score = imgScore;
        end.Text_ResultScore = resultScore.gameObject;
        end.Img_BestScore = imgBest;
        end.Text_BestScore = bestScore.gameObject;
        end.Btn_Credit = btnCredit;
        end.Btn_Achievement = btnAchievement;
        end.Btn_Re = btnRe;
        end.Btn_RewardAd = rewardAd.gameObject;
        end.Btn_PlusSoccerBall = getBall.gameObject;
        end.Img_GetNewBall = imgGetBall;
        end.Btn_LeaderBoard = btnLeaderBoard;
        end.Btn_Share = btnShare;
        end.Btn_Home = btnHome;
        end.GetBallBtn = getBall;

        // The coin label here is the same Text that EndGameAnimation and BallControl2 write.
        getCoin.BlockGetCoinBtn = blockGetCoin;
        getCoin.CoinPanel = coinPanel;
        getCoin.CoinSprite = coinSprite;
        getCoin.panel = coinSprites;
        getCoin.CoinText = coinText;
        getCoin.Img_Block = blockImg;
        getCoin.Btn_GetBall = getBall.gameObject;
        getCoin.Img_GetABall = imgGetBall;
        getCoin.CoinRewardButton = rewardAd;

        ball.InterAdsManagerObj = interAds;
        ball.titleOutPanel = titleOut;
        ball.BlockImg = blockImg;
        // These indices follow the effects array above, with 6 for CoinParticle and 0 to 5 in the
        // order the names are listed.
        ball.CoinParticle = fx[6];
        ball.GreenSmallParticle = fx[0];
        ball.GreenLargePaticle = fx[1];
        ball.BlueLargeParticle = fx[2];
        ball.BlueSmallParticle = fx[3];
        ball.YellowSmallParitlce = fx[4];
        ball.YellowLargeParitlce = fx[5];
        // ChildBall is NewBall, the object moved between pivots, while PlayerSkinBall is the mesh
        // under it.
        ball.ChildBall = newBall;
        ball.PlayerSkinBall = skin;
        ball.MainCamera = cam;
        ball.CoinText = coinText;
        ball.Img_Touch = touch.gameObject;
        ball.Life1_Back = life1Back;
        ball.Life2_Back = life2Back;
        ball.Life3_Back = life3Back;
        ball.Life1 = life1;
        ball.Life2 = life2;
        ball.Life3 = life3;
        ball.Img_Title = title;
        ball.Img_Gonaldo = hero;
        ball.Btn_Kick = btnKick;
        ball.Btn_NoAds = btnNoAds;
        ball.Btn_Shop = btnShop;
        ball.Btn_TapToStart = tapToStart.gameObject;
        ball.Btn_Start = btnStart;
        ball.Btn_ChangeBall = btnChangeBall;
        ball.Btn_StarRate = btnRate;
        ball.Btn_FaceBook = btnFacebook;
        ball.Panel_Block = panelBlock;
        ball.Btn_Panel = btnPanel;
        ball.Btn_Re = btnRe;
        ball.Img_Score = imgScore;
        ball.Btn_Credit = btnCredit;
        ball.Btn_RewardAd = rewardAd.gameObject;
        ball.Btn_leaderBoard = btnLeaderBoard;
        ball.Btn_PlusScoccerBall = getBall.gameObject;
        ball.Btn_Share = btnShare;
        ball.Btn_Home = btnHome;
        ball.Img_GetABall = imgGetBall;
        ball.Btn_Achievement = btnAchievement;
        ball.Result_ScoreText = resultScore;
        ball.Img_BestScore = imgBest;
        ball.BestScoreText = bestScore;
        ball.Btn_Pause = btnPause;
        ball.Btn_PauseHome = btnPauseHome;
        ball.ScoreTxt = score;
        ball.ScoreTxt_Shadow = scoreShadow;
        ball.FeverText = feverText;
        ball.FeverItem = fever;
        ball.CoinObj = coin;
        // The wall, tile and goblin fields take the values Prefab returned, while keeper, fever
        // and coin are the built objects.
        ball.Land1 = lands[0];
        ball.Land2 = lands[1];
        ball.Land3 = lands[2];
        ball.Land4 = lands[3];
        ball.Land5 = lands[4];
        ball.Land6 = lands[5];
        ball.Land7 = lands[6];
        ball.Land8 = lands[7];
        ball.Tile0 = tile;
        ball.KeeperGoblinObj = keeper;
        ball.StandGoblinObj = stand;
        ball.DrumGoblinObj = drum;
        // The field name is used as spelled.
        ball.PipeGoblingObj = pipe;
        // The wall and tile terms repeat the constants used to lay the course above.
        ball.WallDist = WallDist;
        ball.WallCreateTerm = WallTerm;
        ball.TileTerm = TileTerm;
        // TileStart is the z of the last tile laid above, 90.
        ball.TileCreatePosition = TileStart;
        ball.BarrierTerm = BarrierTerm;
        ball.BarrierCreatePosition = 0f;
        ball.CreateCoinTerm = 100;
    }

    /// <summary>
    /// Adds to the pool list, then marks the object as a prefab.
    /// </summary>
    static GameObject Prefab(GameObject go)
    {
        prefabs.Add(go);
        return Kit.Prefab(go);
    }

    /// <summary>
    /// Hides the component's object at once and hands the same component back, so it can wrap a Kit
    /// call.
    /// </summary>
    static T Off<T>(T component) where T : Component
    {
        component.gameObject.SetActive(false);
        return component;
    }

    /// <summary>A wall segment: a trigger along the course's side that bounces the ball, pooled once far behind.</summary>
    static GameObject Land(int n, Vector3 position, float yAngle)
    {
        // Used both for the pooled prefabs and for the course laid in Build; only the first go
        // through Prefab.
        GameObject land = Kit.Obj("Land" + n, null, position, "Land");
        land.transform.eulerAngles = new Vector3(0f, yAngle, 0f);
        Kit.Render(land, "Land" + n);
        // A 1-wide, 4-high trigger, WallTerm long along its own z axis, which stays along the
        // course after a 180° turn.
        Kit.Box(land, new Vector3(1f, 4f, WallTerm), true);
        land.AddComponent<DestroyFloor>();
        return land;
    }

    /// <summary>
    /// Every tile is named and rendered as Tile0 whatever its z. It gets no collider, since
    /// Player2's kinematic body does not rest on a floor.
    /// </summary>
    static GameObject Tile(float z)
    {
        GameObject tile = Kit.Obj("Tile0", null, new Vector3(0f, 0f, z));
        Kit.Render(tile, "Tile0");
        tile.AddComponent<DestroyFloor>();
        return tile;
    }

    /// <summary>A running goblin: knocked away (rigidbody) and pooled when the ball hits it; its shadow hides on a hit.</summary>
    static GameObject Goblin(string name)
    {
        // Its box is not a trigger and its body has no gravity, so nothing pulls it down.
        GameObject goblin = Kit.Obj(name, null, default, "Barrier");
        Kit.Render(goblin, name);
        goblin.AddComponent<Animator>();
        Kit.Body(goblin);
        Kit.Box(goblin, new Vector3(1.5f, 3f, 1.5f));
        GoblinMove goblinMove = goblin.AddComponent<GoblinMove>();
        goblinMove.IsNormal = true;
        // The shadow is a child, so it moves with the goblin.
        goblinMove.Shadow = Kit.Obj("Shadow", goblin.transform);
        Kit.Render(goblinMove.Shadow, "Shadow");
        return goblin;
    }

    static GameObject Pivot(string name, GameObject player)
    {
        // Tagged RotateBall and placed on the ball, it spins at 360 per unit of time that
        // rotateBall uses.
        GameObject pivot = Kit.Obj(name, player.transform, player.transform.position, "RotateBall");
        pivot.AddComponent<rotateBall>().RotateSpeed = 360f;
        return pivot;
    }
}
