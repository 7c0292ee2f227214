/*
 * Drives the example's ball-select, get-ball and classic game scenes through the GameTest helpers
 * and checks what each one shows, saves to PlayerPrefs and reports to the store and game services.
 * Each test sets prefs, opens a scene, feeds it scripted input with Play (drag, click, tap, key,
 * wait, show) and asserts on the returned text and on objects. Tests that depend on luck reseed
 * UnityEngine.Random with a seed from SeedFor right before the roll, so that the wanted outcome
 * comes first.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Services;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 14 to 18 of JOBS.md (the select, get-ball and classic scenes and the small parts) through the
/// example's scenes, then the rules they rest on.
/// </summary>
public class OtherScenesTests : GameTest
{
    /// <summary>
    /// Reads the instance material's colour, so the tests see the dimming a ball got in this scene
    /// and not the shared asset's colour.
    /// </summary>
    static Color Colour(string ball) => Obj(ball).GetComponent<Renderer>().material.color;

    /// <summary>
    /// The game scene names the player's material after the chosen ball, for example "Ball_1", so
    /// this tells which ball the game plays with.
    /// </summary>
    static string Skin() => Get<Renderer>("PlayerSkinBall").sharedMaterial.name;

    /// <summary>
    /// Current value of the life bar in the classic game scene.
    /// </summary>
    static float Life() => Get<Slider>("LifeSlider").value;

    // ---- job 14: choose a ball ----

    [Fact]
    public void Job14_DraggingCentresAnOwnedBall_AndTheGamePlaysWithIt()
    {
        // Without this key ball 1 is unowned, and the select scene would not save it as
        // CurrentSelectedBall.
        SetPref("Have_Ball_1", 1);
        Open("SelectBallScene");
        Play("wait 2");
        // The slide-in finishes within two seconds, so the check comes after the wait.
        Assert.Equal(-474f, Get<RectTransform>("BackBtn").anchoredPosition.x, 1); // intro slid it in
        // A drag of -300 moves the centre along by one ball slot, here from ball 0 to ball 1.
        string shown = Play("drag -300", "show");
        Assert.Contains("BallName: \"Street\"", shown);
        Assert.Contains("BallClass: \"NORMAL\"", shown);
        // Both angles are taken before a one-second wait, so the next two asserts compare each
        // ball against its own earlier pose.
        float y1 = Obj("Ball1").transform.eulerAngles.y, y0 = Obj("Ball0").transform.eulerAngles.y;
        Play("wait 1");
        Assert.NotEqual(y1, Obj("Ball1").transform.eulerAngles.y, 1); // the centred ball spins
        Assert.Equal(y0, Obj("Ball0").transform.eulerAngles.y, 3);    // the others don't
        Assert.Equal(1, Pref("CurrentSelectedBall"));
        Play("click checkBtn", "wait 2");
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
        Assert.Equal("Ball_1", Skin());
    }

    [Fact]
    public void Ownership_EachBallReadsItsOwnKey_OwnedUndimmed_UnownedDimmed_Ball0AlwaysOwned()
    {
        // Marks only the odd balls 1 to 25 as owned, so owned and unowned balls alternate and each
        // ball shows whether it reads its own key.
        for (int i = 1; i < 27; i += 2) SetPref("Have_Ball_" + i, 1);
        Open("SelectBallScene");
        for (int i = 0; i < 27; i++)
        {
            // Ball 0 counts as owned even though no key is set for it.
            int owned = i == 0 || i % 2 == 1 ? 1 : 0;
            Assert.True(owned == Get<BallInfo>("Ball" + i).BuyCheck, "BallInfo of ball " + i);
            Assert.True(owned == Get<SetAlphaBall>("Ball" + i).BuyCheck, "SetAlphaBall of ball " + i);
            // Owned balls keep a red channel of 1, and unowned ones are dimmed to 0.1.
            Assert.True((owned == 1 ? 1f : 0.1f) == Colour("Ball" + i).r, "colour of ball " + i);
        }
    }

    [Fact]
    public void AnUnownedCentredBall_IsNotSaved_TheGameKeepsTheOwnedOne()
    {
        // Ball 2 is owned and saved, but ball 3 next to it is not.
        SetPref("Have_Ball_2", 1);
        SetPref("CurrentSelectedBall", 2);
        Open("SelectBallScene");
        Assert.Contains("BallName: \"Retro\"", Play("show")); // the saved ball is centred at the start
        // After a drag of -300 the centre is on unowned ball 3, so the saved selection must still
        // be 2.
        Assert.Contains("BallName: \"Tango\"", Play("drag -300", "show"));
        Assert.Equal(2, Pref("CurrentSelectedBall"));
        Play("click checkBtn", "wait 2");
        Assert.Equal("Ball_2", Skin());
    }

    // ---- job 15: buy a legend ball ----

    [Theory]
    [InlineData(13, "legend1")]
    [InlineData(18, "legend2")]
    [InlineData(22, "legend3")]
    [InlineData(26, "legend4")]
    public void Job15_APaidLegendPurchase_OwnsAndSavesThatBall(int ball, string product)
    {
        // Only this product is marked paid, so the purchase for the dragged ball succeeds.
        AppStore.MarkPaid(product);
        Open("SelectBallScene");
        Assert.True(0.1f == Colour("Ball" + ball).r);
        // The drag goes 300 per ball slot, so -300 times 13 centres ball 13, and the loading image
        // must already show before the store answers.
        Assert.Contains("<LoadingImg>", Play("drag " + (-300 * ball), "click InAppBtn", "show"));
        // Within 1.2 s the store answers and the loading image hides.
        string shown = Play("wait 1.2", "show");
        Assert.Contains("[store] purchase " + product + ": paid", shown);
        Assert.DoesNotContain("<LoadingImg>", shown);
        Assert.Equal(1, Pref("Have_Ball_" + ball));
        Assert.Equal(1, Get<BallInfo>("Ball" + ball).BuyCheck);
        Assert.True(Color.white == Colour("Ball" + ball)); // BuyBallNow undims it at once
        // Reopening the scene reads ownership again from prefs, which checks that the purchase was
        // saved.
        Open("SelectBallScene");
        Assert.True(Color.white == Colour("Ball" + ball)); // and it stays owned
    }

    [Fact]
    public void LegendPurchase_IsRefusedByDefault_LoadingHides_NothingGranted()
    {
        Open("SelectBallScene");
        // A drag of -3900 is 13 slots, so it centres ball 13, the legend1 ball. No product was
        // marked paid.
        string shown = Play("drag -3900", "click InAppBtn", "wait 1.2", "show");
        Assert.Contains("[store] purchase legend1: unpaid", shown);
        Assert.DoesNotContain("<LoadingImg>", shown);
        Assert.Equal(0, Pref("Have_Ball_13"));
        Assert.Equal(0, Get<BallInfo>("Ball13").BuyCheck);
        Assert.True(0.1f == Colour("Ball13").r);
    }

    // ---- job 16: kick for a ball ----

    [Fact]
    public void Job16_TappedCardIsHit_AWonBallIsSavedAndShown_CheckPlaysWithIt()
    {
        // With four balls already owned, the first win brings the count to five and unlocks
        // Get5Balls.
        SetPref("NumberOfHaveBall", 4);
        Open("GetBallScene");
        // The roll must be 0 to win ball 1, so the seed is set after the scene has opened.
        Random.InitState(SeedFor(0)); // roll 0: ball 1
        string shown = Play("tap Card1", "wait 6", "show");
        Assert.Contains("Text_BallName: \"Street\"", shown);
        Assert.Contains("Text_BallClass: \"NORMAL\"", shown);
        Assert.Equal(1, Pref("Have_Ball_1"));
        Assert.Contains("Get5Balls", GameServices.Unlocked);
        // Keeps the Card objects whose tag equals their own name; only the tapped Card1 may be in
        // that list.
        Assert.Equal(new[] { "Card1" }, Engine.Objects.Where(g => g.name.StartsWith("Card") && g.CompareTag(g.name)).Select(g => g.name));
        Assert.Equal(17.2f, Obj("Ball1").transform.position.z, 2); // shown before the hit card
        Play("click Btn_CheckBtn", "wait 0.2");
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
        Assert.Equal(1, Pref("CurrentSelectedBall"));
        Assert.Equal("Ball_1", Skin());
    }

    /// <summary>A seed whose first roll of Random.Range(0, 240) is the one wanted.</summary>
    static int SeedFor(int roll) =>
        Enumerable.Range(0, int.MaxValue).First(s => { Random.InitState(s); return Random.Range(0, 240) == roll; });

    [Fact]
    public void KickBands_TheFirstAndLastRollOfEveryBand_WinThatBall()
    {
        // Band widths of balls 1..26 out of 240 (KickBall.GetBall): legends 13, 18, 26 get 2, 22 gets 3.
        int[] width = { 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 13, 2, 10, 10, 10, 13, 2, 10, 10, 12, 3, 10, 10, 13, 2 };
        // The inner loop uses start before the for clause adds this ball's width, so start always
        // holds the first roll of the current ball.
        int start = 0;
        for (int ball = 1; ball <= 26; start += width[ball - 1], ball++)
            foreach (int roll in new[] { start, start + width[ball - 1] - 1 })
            {
                // Every roll starts from empty prefs and services, so the asserts below see only
                // this kick's ball and achievements.
                PlayerPrefs.DeleteAll();
                GameServices.Clear();
                Open("GetBallScene");
                Random.InitState(SeedFor(roll));
                string shown = Play("tap Card2", "wait 6", "show");
                // Balls is indexed by ball number, so the expected name and class come from the
                // same BallInfo the scene uses.
                BallInfo won = Get<KickBall>("Main Camera").Balls[ball].GetComponent<BallInfo>();
                Assert.True(shown.Contains("Text_BallName: \"" + won.BallName + "\"") && shown.Contains("Text_BallClass: \"" + won.BallClass + "\""), "roll " + roll + ": " + shown);
                // Exactly one Have_Ball key may be set, and it must be the band's ball, so no
                // neighbouring band leaks in at the edges.
                Assert.Equal(new[] { ball }, Enumerable.Range(1, 26).Where(b => Pref("Have_Ball_" + b) == 1));
                bool legend = new[] { 13, 18, 22, 26 }.Contains(ball);
                Assert.Equal(legend, Get<Text>("Text_BallClass").color == Color.red);
                Assert.Equal(legend, GameServices.Unlocked.Contains("GetLegendaryBall"));
            }
    }

    [Fact]
    public void ASecondCardTapDuringTheKick_StartsNoKick()
    {
        Open("GetBallScene");
        // Card3 is tapped half a second into the first kick, so the tap must be ignored.
        string shown = Play("tap Card2", "wait 0.5", "tap Card3", "wait 6", "show");
        Assert.Equal(new[] { "Card2" }, Engine.Objects.Where(g => g.name.StartsWith("Card") && g.CompareTag(g.name)).Select(g => g.name));
        // Only one ball is granted, and the check button still appears after the single kick.
        Assert.Single(Enumerable.Range(1, 26), b => Pref("Have_Ball_" + b) == 1);
        Assert.Contains("[Btn_CheckBtn]", shown);
    }

    [Fact]
    public void ABallWonAgain_AddsNothingToTheCount_NorReportsAllBalls()
    {
        // Balls 1 to 25 are owned and the count is 25, so only ball 26 is still missing; winning
        // ball 1 again must leave the count unchanged.
        for (int b = 1; b <= 25; b++) SetPref("Have_Ball_" + b, 1);
        SetPref("NumberOfHaveBall", 25);
        Open("GetBallScene");
        Random.InitState(SeedFor(0)); // roll 0: ball 1, already owned
        Play("tap Card2", "wait 6");
        Assert.Equal(25, Pref("NumberOfHaveBall"));
        Assert.Equal(0, Pref("HaveAllBall"));
        Assert.DoesNotContain("GetAllBalls", GameServices.Unlocked);
    }

    [Fact]
    public void Back_RefundsThe300Coins_OnlyBeforeKicking()
    {
        // Starts at 50 coins, so the 300 refund shows as 350.
        SetPref("Coin", 50);
        Open("GetBallScene");
        // Once a card is tapped the back button is no longer active, so Play reports this and no
        // coins come back.
        Assert.Contains("no active button 'Btn_Back'", Play("tap Card2", "click Btn_Back"));
        Assert.Equal(50, Pref("Coin"));
        Open("GetBallScene");
        Play("click Btn_Back");
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
        Assert.Equal(350, Pref("Coin"));
    }

    // ---- job 17: the classic mode ----

    [Fact]
    public void Job17_KicksRunTheBallDownACourseMadeAhead_ScoreRises_Jump()
    {
        Open("GameScene");
        // q and e start the kicks, and the score then reads "N M".
        string shown = Play("key q", "key e", "wait 2", "show");
        Transform ball = Obj("Ball").transform;
        Assert.True(Number(shown, "ScoreTxt: \"(\\d+) M\"") > 3, shown);
        Assert.True(ball.position.z > 40);
        // Some active Land piece lies more than 100 units ahead of the ball, so the course is
        // built ahead of it.
        Assert.Contains(Engine.Objects, g => g.CompareTag("Land") && g.activeInHierarchy && g.transform.position.z > ball.position.z + 100);
        float vy = Get<Rigidbody>("Ball").velocity.y;
        Play("click Jump");
        Assert.True(Get<Rigidbody>("Ball").velocity.y > vy + 10);
    }

    [Fact]
    public void LifeBar_DrainsEachFrame_AKickRefillsIt_PauseHoldsIt()
    {
        Open("GameScene");
        Play("wait 2");
        // Life starts at 1000, and 40.4 drained means 101 frames of 0.4.
        Assert.Equal(959.6f, Life(), 1); // 0.4 a frame
        Play("key q");
        // The kick adds 40 after the frames already drained: 959.6 + 40 - 0.8 = 998.8.
        Assert.Equal(998.8f, Life(), 1); // +40, two frames drained
        Play("click PauseTrue", "wait 1");
        Assert.Equal(998.8f, Life(), 1);
        Play("click PauseFalse", "wait 1");
        // 998.8 - 20.4 = 978.4, which is 51 frames of drain after unpausing.
        Assert.Equal(978.4f, Life(), 1);
    }

    /// <summary>
    /// Parses capture group 1 of the first match. If nothing matches the group is empty, and
    /// int.Parse throws.
    /// </summary>
    static int Number(string shown, string pattern) => int.Parse(Regex.Match(shown, pattern).Groups[1].Value);

    /// <summary>
    /// The two stored bests are 0, which any run beats, and 100000, which a 51-second run does not.
    /// </summary>
    [Theory]
    [InlineData(0)]
    [InlineData(100000)]
    public void LifeZero_ShowsTheResult_BestScoreSavedOnlyWhenBeaten_HomeGoesToTheGame(int best)
    {
        PlayerPrefs.SetInt("BestScore", best);
        Open("GameScene");
        string shown = Play("key q", "key e", "wait 51", "show"); // the bar empties in 50 s
        int saved = PlayerPrefs.GetInt("BestScore");
        Assert.True(Number(shown, "Result_ScoreTxt: \"Score : (\\d+)\"") > 50, shown);
        Assert.Contains("BestScoreTxt: \"Best Score : " + saved + "\"", shown);
        Assert.DoesNotContain("LifeSlider", shown);
        // A higher stored best stays as it was, while a best of 0 is replaced by this run's score.
        if (best > 0) Assert.Equal(best, saved); else Assert.True(saved > 50);
        Play("click HomeBtn"); // ChangeScene.GameScene
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
    }

    [Fact]
    public void Fade_MovesEachImagesAlphaToItsTarget_AtFadeRate()
    {
        Open("GameScene");
        Play("click NightBtn", "wait 1");
        // One second after NightBtn the alpha stands at about half of the way.
        Assert.Equal(0.5f, Get<Image>("NightImage").color.a, 1);
        string shown = Play("wait 1.2", "show");
        Assert.Contains("<NightImage>", shown);
        Assert.DoesNotContain("<MorningImage>", shown);
        shown = Play("click MorningBtn", "wait 2.2", "show");
        Assert.Contains("<MorningImage>", shown);
        Assert.DoesNotContain("<NightImage>", shown);
    }

    [Fact]
    public void LeftFoot_KickMovesIt_BackReturnsIt()
    {
        Open("GameScene");
        Transform foot = Obj("LeftGoblinFoot").transform;
        Vector3 start = foot.position;
        Play("click LeftFoot"); // pressed: one frame of the kick, then released: back
        Assert.True(foot.position.x > start.x + 5 && foot.position.y > start.y + 5);
        Play("wait 1");
        Assert.True((foot.position - start).magnitude < 0.01f, "left foot at " + foot.position);
    }

    // ---- job 18: small parts ----

    [Fact]
    public void Job18_SelectScene_ParentSoundBouncesAndSoundsOnChange_ButtonPops_LoadingHidesAfter8s()
    {
        Open("SelectBallScene");
        Play("wait 0.98");
        Assert.True(Get<RectTransform>("ParentSound").anchoredPosition.y > 150);
        Assert.DoesNotContain("ChangeBall", Play("drag -100")); // the same ball again
        Assert.Single(Regex.Matches(Play("drag -300", "wait 0.2"), "♪ ChangeBall")); // once per change
        Play("click InAppBtn", "wait 0.26"); // ball 1 is no legend: no request, the loading image stays
        Assert.True(Obj("InAppBtn").transform.localScale.x > 1.05f);
        Play("wait 0.3");
        Assert.Equal(1f, Obj("InAppBtn").transform.localScale.x, 3);
        Assert.Contains("<LoadingImg>", Play("wait 7", "show"));
        Assert.DoesNotContain("<LoadingImg>", Play("wait 1", "show"));
    }

    [Fact]
    public void RewardCoinSprites_EachHides2sAfterItShows()
    {
        // Leaves 300 coins, enough for the boot flow up to the reward button.
        SetPref("Coin", 300);
        Boot();
        Play("click Btn_Start");
        // Waits in one-second steps, at most 60, until ContinuePanel opens.
        for (int i = 0; i < 60 && !Obj("ContinuePanel").activeInHierarchy; i++) Play("wait 1");
        Play("click Btn_GiveUp", "wait 3", "click Btn_RewardAd");
        Assert.Equal(19, Regex.Matches(Play("wait 1.9", "show"), "<CoinSprite>").Count); // made over 0.95 s
        // 1.3 s later even the last sprite, made at 0.95 s, has been shown for over 2 s, so every
        // sprite is gone.
        Assert.Empty(Regex.Matches(Play("wait 1.3", "show"), "<CoinSprite>"));
    }

    [Fact]
    public void FrontMove_TheBallRunsStraightAhead_TheCameraKeeps14BehindTheClassicBall()
    {
        Open("GameScene");
        Play("key q", "wait 1");
        Assert.InRange(Obj("FrontBall").transform.position.z, 20f, 22f);
        // The FrontBall keeps x at -30 exactly, so it moves only along z.
        Assert.Equal(-30f, Obj("FrontBall").transform.position.x);
        Assert.Equal(Obj("Ball").transform.position.z - 14, Obj("FrontCamera").transform.position.z, 3);
    }
}
