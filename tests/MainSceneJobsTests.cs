/*
 * End-to-end tests of the main game scene, driven by typed commands and checked against the
 * printed screen, sounds, saved prefs and reported achievements. MainSceneTest adds the shared
 * moves: booting into a run, dropping a pooled goblin or coin just ahead of the ball, and chaining
 * hits into lost lives and the results panel. The tests rely on waits that match the scene's
 * timings: buttons appear after 1.5 s, a run begins 1.3 s after Start, and a second hit within 3 s
 * costs nothing. Every test shares one static engine world, so prefs, store and services are reset
 * before each one.
 */
using System;
using System.Linq;
using Services;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives Gonaldo_GameScene as a player does. Goblins and coins are placed from the scene's pool right
/// ahead of the ball instead of waiting for a lucky pattern; every test ends with no script exception.
/// </summary>
public abstract class MainSceneTest : GameTest, IDisposable
{
    /// <summary>
    /// xUnit disposes each test's class instance after the test, so any script exception the engine
    /// logged during the run fails that test.
    /// </summary>
    public void Dispose() => Assert.Empty(Engine.Errors);

    protected static BallControl2 Player => Get<BallControl2>("Player2");
    protected static Vector3 BallPos => Obj("Player2").transform.position;
    protected static string Show() => Play("show");
    /// <summary>
    /// Only objects active in the hierarchy count, so goblins and coins waiting hidden in the pool
    /// are left out.
    /// </summary>
    protected static GameObject[] Live(string tag) => Engine.Objects.Where(g => g.activeInHierarchy && g.CompareTag(tag)).ToArray();

    protected static string StartRun()
    {
        // Boot has already reached the game scene's title, and Job03 shows the run starts 1.3 s
        // after Start is pressed.
        Boot();
        return Play("click Btn_Start", "wait 1.3");
    }

    /// <summary>Clears the goblins chance laid and puts one pooled object at the ball plus offset.</summary>
    protected static GameObject Place(string prefab, Vector3 offset)
    {
        // Returns every goblin and keeper that is already live to the pool, so only the placed
        // object can meet the ball.
        foreach (GameObject g in Live("Barrier").Concat(Live("KeeperGoblin"))) ObjectPool.Instance.PushObject(g);
        GameObject placed = ObjectPool.Instance.PullObject(prefab);
        placed.transform.position = BallPos + offset;
        // A reused pooled body may still carry speed from its last knock, so both velocities are
        // zeroed; objects without a Rigidbody are left alone.
        if (placed.GetComponent<Rigidbody>() is Rigidbody body) body.velocity = body.angularVelocity = Vector3.zero;
        return placed;
    }

    /// <summary>A goblin right ahead, a little right of the ball, then the given wait.</summary>
    protected static string Hit(string wait = "0.3")
    {
        Place("StandGoblin", new Vector3(0.5f, -1.16f, 3f));
        return Play("wait " + wait);
    }

    /// <summary>Three hits, 3.1 s apart: the lives run out.</summary>
    protected static string LoseLives() => Hit("3.1") + Hit("3.1") + Hit("1");

    /// <summary>
    /// The hits in LoseLives are 3.1 s apart so that each lands outside the 3 s window in which a
    /// repeat hit costs nothing; after the continue popup, Give Up and 2.5 s reach the results
    /// panel.
    /// </summary>
    protected static string ToResults() => LoseLives() + Play("click Btn_GiveUp", "wait 2.5");
}

public class MainSceneJobsTests : MainSceneTest
{
    [Fact]
    public void Job01_boot_loads_the_game_scene_and_the_managers_live_on()
    {
        // A null scene starts the program at its first scene, Boot, which hands over to the game
        // scene between 0.8 s and 1.2 s.
        Open(null);
        Play("wait 0.8");
        Assert.Equal("Boot", Engine.ActiveScene);
        Play("wait 0.4");
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
        ThirdPartyManager third = ThirdPartyManager.Instance;
        AudioManager audio = AudioManager.Instance();
        // Both managers must survive the load into SelectBallScene as the same instances.
        Assert.True(third != null && GameObject.Find("ThirdPartyManager") == third.gameObject);

        Play("wait 1", "click Btn_ChangeBall", "wait 0.1");
        Assert.Equal("SelectBallScene", Engine.ActiveScene);
        Assert.True(third != null && ThirdPartyManager.Instance == third && AudioManager.Instance() == audio);
    }

    [Fact]
    public void Job02_title_tweens_buttons_after_1_5_s_no_ads_hud_achievements_fps()
    {
        // No-ads hides Btn_NoAds; ball 13 and 500 coins are read at startup and reported as
        // GetLegendaryBall and Get500Coin.
        SetPref("BuyNoAds", 1);
        SetPref("Have_Ball_13", 1);
        SetPref("Coin", 500);
        Open("Gonaldo_GameScene");
        // The title buttons appear between 1.4 s and 1.6 s, so a wait of 1.4 sees none and 0.2
        // more sees them.
        Play("wait 1.4");
        Assert.DoesNotContain("[Btn_Start]", Show());
        Play("wait 0.2");
        string screen = Show();
        Assert.Contains("[Btn_Start]", screen);
        Assert.Contains("[Btn_Kick]", screen);
        Assert.DoesNotContain("[Btn_NoAds]", screen);
        Assert.Contains("FPSTxt: \"FPS : 50 ", screen);

        Play("wait 2");
        // After 3.6 s in all, the title tweens have ended, and each element must sit at its final
        // anchored position.
        Assert.Equal(-730f, Obj("Btn_ChangeBall").GetComponent<RectTransform>().anchoredPosition.y, 1);
        Assert.Equal(940f, Obj("Btn_Shop").GetComponent<RectTransform>().anchoredPosition.y, 1);
        Assert.Equal(new Vector2(12f, 996f), Obj("ScoreTxt").GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(new Vector2(93f, -104f), Obj("Btn_Pause").GetComponent<RectTransform>().anchoredPosition);
        Assert.Contains("GetLegendaryBall", GameServices.Unlocked);
        Assert.Contains("Get500Coin", GameServices.Unlocked);
    }

    [Fact]
    public void Job03_start_begins_the_run_1_3_s_later_and_a_restart_skips_the_title()
    {
        Boot();
        Play("click Btn_Start", "wait 1.2");
        // At 1.2 s after Start the run has not begun; 0.1 s more begins it, shows the banner and
        // puts up the three lives, pause and score.
        Assert.False(Player.IsGameStart);
        string printed = Play("wait 0.1");
        Assert.Contains("[ad] banner shown", printed);
        string screen = Show();
        foreach (string hud in new[] { "<Life1>", "<Life2>", "<Life3>", "[Btn_Pause]", "ScoreTxt:" }) Assert.Contains(hud, screen);
        Assert.DoesNotContain("<Img_Title>", screen);

        // With CheckRestartBtn set, a fresh load skips the title and is already running 1.6 s
        // later.
        SetPref("CheckRestartBtn", 1);
        Open("Gonaldo_GameScene");
        Play("wait 1.6");
        screen = Show();
        Assert.True(Player.IsGameStart);
        Assert.Contains("<Life3>", screen);
        Assert.DoesNotContain("[Btn_Start]", screen);
        Assert.DoesNotContain("<Img_Title>", screen);
    }

    [Fact]
    public void Job04_kick_swerves_between_pivots_hides_the_hint_and_bounces_off_the_wall()
    {
        StartRun();
        float x = BallPos.x;
        Play("click Btn_Kick", "wait 0.3");
        // The first kick must carry the ball more than 2 units left within 0.3 s.
        Assert.True(BallPos.x < x - 2f);
        Assert.Equal("LeftRotate", Obj("NewBall").transform.parent.name);
        Play("click Btn_Kick", "wait 0.3");
        Assert.Equal("RightRotate", Obj("NewBall").transform.parent.name);
        Assert.Contains("<Img_HowToPlay>", Show());
        // The hint stays up after two kicks and is gone after the fourth.
        Play("click Btn_Kick", "wait 0.3", "click Btn_Kick");
        Assert.DoesNotContain("<Img_HowToPlay>", Show());

        // Heading right at 8 a second: the wall's trigger (touched at x 6.8) turns it before the clamp at 7.
        float highest = float.MinValue;
        // Ninety waits of 0.02 s sample 1.8 s of travel, keeping the largest x the ball reached.
        for (int i = 0; i < 90; i++) { Play("wait 0.02"); highest = Math.Max(highest, BallPos.x); }
        Assert.InRange(highest, 6.5f, 6.93f);
        // The ball must end more than a unit left of its peak, heading back about the left pivot.
        Assert.True(BallPos.x < highest - 1f);
        Assert.Equal("LeftRotate", Obj("NewBall").transform.parent.name);
    }

    [Fact]
    public void Job05_course_is_made_ahead_through_the_pool_returned_behind_and_scored()
    {
        StartRun();
        Play("wait 10");
        // Counts every land piece, hidden or not; the same count 4 s later shows pieces were
        // reused from the pool, not newly made.
        int lands = Engine.Objects.Count(g => g.CompareTag("Land"));
        Play("wait 4");
        float z = BallPos.z;
        GameObject[] walls = Engine.Objects.Where(g => g.CompareTag("Land")).ToArray();
        Assert.Equal(lands, walls.Length);
        Assert.Contains(walls, w => !w.activeSelf);
        // Active land pieces lie no more than 201 units behind the ball, and some are already more
        // than 80 units ahead.
        Assert.All(walls.Where(w => w.activeSelf), w => Assert.True(w.transform.position.z > z - 201f));
        Assert.Contains(walls, w => w.activeSelf && w.transform.position.z > z + 80f);
        Assert.Contains(Engine.Objects, g => g.name == "Tile0" && g.activeSelf && g.transform.position.z > z + 60f);
        GameObject[] goblins = Live("Barrier");
        Assert.Contains(goblins, g => g.transform.position.z > z + 30f);
        // Live goblins lie no more than 41 units behind, some are beyond 30 ahead, and some goblin
        // has been hidden, which means it went back to the pool.
        Assert.All(goblins, g => Assert.True(g.transform.position.z > z - 41f));
        Assert.Contains(Engine.Objects, g => g.CompareTag("Barrier") && !g.activeSelf);

        // Fourteen seconds of running must give a score between 15 and 25, and the HUD must show
        // it with an " M" suffix.
        Assert.InRange(Player.Score, 15, 25);
        Assert.Contains("ScoreTxt: \"" + Player.Score + " M\"", Show());

        GameObject keeper = Place("KeeperGoblin", new Vector3(5f, -1f, 30f));
        Play("wait 0.4");
        // A keeper 30 ahead and 5 to the side keeps animation state 0 for 0.4 s, then moves to
        // state 2 or 3 by 0.7 s.
        Assert.Equal(0, keeper.GetComponent<Animator>().GetInteger("anim"));
        Play("wait 0.3");
        Assert.Contains(keeper.GetComponent<Animator>().GetInteger("anim"), new[] { 2, 3 });
    }

    [Fact]
    public void Job06_a_goblin_or_keeper_costs_a_life_knocks_it_away_and_the_ball_flashes()
    {
        StartRun();
        GameObject goblin = Place("StandGoblin", new Vector3(0.5f, -1.16f, 3f));
        Play("wait 0.3");
        string screen = Show();
        // One hit removes the first life icon; the goblin is thrown more than a unit upward.
        Assert.DoesNotContain("<Life1>", screen);
        Assert.Contains("<Life2>", screen);
        Assert.True(goblin.transform.position.y > 1f);
        Renderer skin = Obj("PlayerSkinBall").GetComponent<Renderer>();
        bool hidden = false, shown = false;
        // Ten waits of 0.04 s must see the skin both hidden and shown, which is the blink after a
        // hit.
        for (int i = 0; i < 10; i++) { Play("wait 0.04"); hidden |= !skin.enabled; shown |= skin.enabled; }
        Assert.True(hidden && shown);

        // Waiting 2.5 s more puts the keeper's hit past the 3 s window, so it removes the second
        // life and throws the keeper above 3 units.
        Play("wait 2.5");
        GameObject keeper = Place("KeeperGoblin", new Vector3(0.5f, -1f, 3f));
        Play("wait 0.3");
        screen = Show();
        Assert.DoesNotContain("<Life2>", screen);
        Assert.Contains("<Life3>", screen);
        Assert.True(keeper.transform.position.y > 3f);
    }

    [Fact]
    public void Job07_a_coin_adds_one_is_saved_and_reports_500_and_3000()
    {
        SetPref("Coin", 499);
        StartRun();
        // 499 coins must not be reported yet; the first coin lifts the total to 500, which is
        // saved, shown and reported as Get500Coin.
        Assert.Empty(GameServices.Unlocked);
        Place("Coin", new Vector3(0f, 0f, 4f));
        Play("wait 0.4");
        Assert.Equal(500, Pref("Coin"));
        Assert.Contains("CoinText: \"500\"", Show());
        Assert.Contains("Get500Coin", GameServices.Unlocked);
        Assert.DoesNotContain("Get3000Coin", GameServices.Unlocked);

        // Setting the counter on the ball directly jumps to 2999 without collecting 2500 coins, so
        // one more coin reaches 3000.
        Player.Coin = 2999;
        Place("Coin", new Vector3(0f, 0f, 4f));
        Play("wait 0.4");
        Assert.Equal(3000, Pref("Coin"));
        Assert.Contains("Get3000Coin", GameServices.Unlocked);
    }

    [Fact]
    public void Job08_past_100_points_a_keeper_and_fever_ball_come_and_the_fever_ball_scores_a_goal()
    {
        StartRun();
        // Setting the score past 100 directly must, within 1 s, bring exactly one fever ball and
        // one keeper, lined up at the same x and more than 40 units ahead.
        Player.Score = 101;
        Play("wait 1");
        GameObject fever = Live("FeverItem").Single();
        GameObject keeper = Live("KeeperGoblin").Single();
        Assert.Equal(keeper.transform.position.x, fever.transform.position.x);
        Assert.True(fever.transform.position.z > BallPos.z + 40f);
        string seen = Show(); // the world the camera sees, nearest first
        // Show lists what the camera sees nearest first, so the ball must come before the keeper;
        // the keeper's row is found by its exact x and a height of 0.
        Assert.True(seen.IndexOf("\nPlayer2 (") < seen.IndexOf("\nKeeperGoblin (" + keeper.transform.position.x + ".0, 0.0, "), seen);
        Assert.Contains("\nFeverItem (" + fever.transform.position.x + ".0, 4.1, ", seen);

        // A goblin 40 ahead, off to the side, and the fever ball moved into the ball's path 3
        // ahead check that the goal clears both that goblin and the keeper.
        GameObject ahead = ObjectPool.Instance.PullObject("StandGoblin");
        ahead.transform.position = BallPos + new Vector3(4f, -1.16f, 40f);
        fever.transform.position = BallPos + new Vector3(0f, 3.1f, 3f);
        string printed = Play("wait 0.3");
        Assert.Contains("♪ Goal", printed);
        string screen = Play("wait 0.6", "show");
        // All four letters of the goal banner are shown 0.9 s after the goal, and 75 coins are
        // then live.
        foreach (string letter in new[] { "<Img_G>", "<Img_O>", "<Img_A>", "<Img_L>" }) Assert.Contains(letter, screen);
        Assert.False(ahead.activeSelf || keeper.activeSelf);
        Assert.Equal(75, Live("Coin").Length);
    }

    [Fact]
    public void Job09_out_of_lives_offers_the_continue_popup_and_giving_up_shows_the_results()
    {
        StartRun();
        string printed = LoseLives();
        // After the third lost life the continue popup sound plays and the revival and give-up
        // buttons appear.
        Assert.Contains("♪ ContinuePopUp", printed);
        string screen = Show();
        Assert.Contains("[Btn_Revival]", screen);
        Assert.Contains("[Btn_GiveUp]", screen);
        Assert.DoesNotContain("<Life3>", screen);
        float z = BallPos.z;
        Play("wait 2");
        // Less than 15 units of travel in 2 s, against about 20 units in 0.5 s in Job12, means the
        // ball has all but stopped.
        Assert.True(BallPos.z - z < 15f);

        Play("click Btn_GiveUp", "wait 2");
        screen = Show();
        Assert.DoesNotContain("<ContinuePanel>", screen);
        Assert.Contains("[Btn_Home]", screen);
        // The results panel shows the score with an "M" suffix and no space, unlike the HUD's "
        // M".
        Assert.Contains("Result_ScoreText: \"" + Player.Score + "M\"", screen);
    }

    [Fact]
    public void Job10_results_save_the_best_post_it_report_distance_and_show_get_ball_at_300()
    {
        SetPref("Coin", 300);
        StartRun();
        LoseLives();
        Play("wait 2");
        // The score is set after the popup appears and before giving up, so the results use 31:
        // past 30 but not 50.
        Player.Score = 31;
        Play("click Btn_GiveUp", "wait 2.5");
        Assert.Equal(31, Pref("BestScore"));
        Assert.Equal(31, GameServices.BestScore("BestScore"));
        Assert.Contains("Over30m", GameServices.Unlocked);
        Assert.DoesNotContain("Over50m", GameServices.Unlocked);
        string screen = Show();
        Assert.Contains("Result_ScoreText: \"31M\"", screen);
        Assert.Contains("BestScoreText: \"31M\"", screen);
        // With 300 coins the get-ball image is up and the block that covers its button is not.
        Assert.Contains("<Img_GetABall>", screen);
        Assert.DoesNotContain("<BlockImg>", screen);
        Assert.Equal(-14f, Obj("Btn_Re").GetComponent<RectTransform>().anchoredPosition.y, 1);
        Assert.Equal(-608f, Obj("Btn_Home").GetComponent<RectTransform>().anchoredPosition.y, 1);

        // Each results button prints its service call: the leaderboard post, the achievement list
        // and the share text.
        Assert.Contains("[games] leaderboard: BestScore 31", Play("click Btn_leaderBoard"));
        Assert.Contains("Over30m", Play("click Btn_Achievement"));
        Assert.Contains("[share] Share text placeholder", Play("click Btn_Share"));
    }

    [Fact]
    public void Job11_results_restart_plays_again_at_once_and_home_goes_to_the_title()
    {
        StartRun();
        ToResults();
        BallControl2 first = Player;
        // A restart loads a new scene, so Player becomes a new instance; it is already running and
        // CheckRestartBtn is 1.
        Play("click Btn_Re", "wait 2");
        Assert.NotSame(first, Player);
        Assert.True(Player.IsGameStart);
        Assert.Equal(1, Pref("CheckRestartBtn"));
        string screen = Show();
        Assert.Contains("<Life1>", screen);
        Assert.DoesNotContain("[Btn_Start]", screen);

        Play("wait 1");
        ToResults();
        // Home clears CheckRestartBtn to 0, so the reload shows the title with Start and no run.
        Play("click Btn_Home", "wait 2", "wait 1.6");
        screen = Show();
        Assert.False(Player.IsGameStart);
        Assert.Equal(0, Pref("CheckRestartBtn"));
        Assert.Contains("[Btn_Start]", screen);
        Assert.DoesNotContain("<Life1>", screen);
    }

    [Fact]
    public void Job12_pause_stops_time_resume_goes_on_and_pause_home_returns_to_the_title()
    {
        // With CheckRestartBtn set, Boot lands in a run that is already going, so pause can be
        // pressed at once.
        SetPref("CheckRestartBtn", 1);
        Boot();
        Play("click Btn_Pause");
        float z = BallPos.z;
        Play("wait 1");
        // While paused, 1 s of waiting must not move the ball at all.
        Assert.Equal(z, BallPos.z);
        Assert.Contains("[Btn_PauseHome]", Show());

        Play("click Btn_Pause", "wait 0.5");
        // The same button resumes; 9 to 11 units in 0.5 s means about 20 units a second.
        Assert.InRange(BallPos.z - z, 9f, 11f);
        Assert.DoesNotContain("[Btn_PauseHome]", Show());

        Play("click Btn_Pause", "click Btn_PauseHome", "wait 1.6");
        // Going home from pause must restore the time scale to 1 before the title shows.
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Player.IsGameStart);
        Assert.Contains("[Btn_Start]", Show());
    }

    [Fact]
    public void Job13_store_is_refused_facebook_grants_ball_15_rate_and_shop_spends_100()
    {
        SetPref("Coin", 150);
        Boot();
        // The loading image stays up until the refused purchase reports after about a second;
        // no-ads stays 0 because nothing was marked paid.
        Play("click Btn_NoAds");
        Assert.Contains("<LoadingImg>", Show());
        string printed = Play("wait 1.1");
        Assert.Contains("[store] purchase no_ads: unpaid", printed);
        Assert.DoesNotContain("<LoadingImg>", Show());
        Assert.Equal(0, Pref("BuyNoAds"));

        Assert.Contains("[store] restore: nothing", Play("click restore"));
        Assert.DoesNotContain("<LoadingImg>", Show());
        Assert.Equal(0, Pref("BuyNoAds"));

        Assert.Contains("[open] https://example.com/facebook", Play("click Btn_FaceBook"));
        // Opening the Facebook link grants ball 15 at once.
        Assert.Equal(1, Pref("Have_Ball_15"));
        Assert.Contains("[open] https://example.com/rate", Play("click Btn_StarRate"));

        Play("click Btn_Shop", "wait 0.1");
        Assert.Equal("GetBallScene", Engine.ActiveScene);
        // Entering the shop loads GetBallScene and takes 100 of the 150 coins.
        Assert.Equal(50, Pref("Coin"));
    }
}
