/*
 * Rule tests for the game scene, each built on MainSceneTest's helpers: the 3 s grace between
 * hits, the single continue, when the best score is saved, the interstitial every fourth game,
 * coin costs for a new ball, the reward ad, the store's no-ads grant, pool reuse and the skin's
 * hit tint. Theories run the same path with the values on either side of a rule.
 */
using System.Linq;
using Services;
using UnityEngine;
using Xunit;

public class MainSceneRulesTests : MainSceneTest
{
    [Fact]
    public void A_hit_inside_3_s_of_the_last_costs_nothing_and_one_after_costs_a_life()
    {
        StartRun();
        // The first hit costs a life; the second goblin is placed 2.5 s later and meets the ball
        // inside 3 s, so it plays the goblin sound and is knocked away faster than 50 on z but
        // costs nothing.
        Hit("2.5");
        Assert.Contains("<Life2>", Show());
        GameObject second = Place("StandGoblin", new Vector3(0.5f, -1.16f, 3f));
        Assert.Contains("♪ Goblin", Play("wait 0.6"));
        Assert.Contains("<Life2>", Show());
        Assert.True(second.GetComponent<Rigidbody>().velocity.z > 50f);
        // By this hit more than 3 s have passed since the first, so a second life goes.
        Hit();
        string screen = Show();
        Assert.DoesNotContain("<Life2>", screen);
        Assert.Contains("<Life3>", screen);
    }

    [Theory]
    [InlineData("StandGoblin", -1.16f)]
    [InlineData("KeeperGoblin", -1f)]
    public void The_continue_is_offered_once_revival_gives_one_life_and_the_next_loss_goes_to_results(string lastHit, float y)
    {
        StartRun();
        LoseLives();
        // Revival leaves exactly one life, takes no coins (fresh prefs start at 0) and closes the
        // popup.
        Play("click Btn_Revival", "wait 0.5");
        string screen = Show();
        Assert.DoesNotContain("<ContinuePanel>", screen);
        Assert.Contains("<Life3>", screen);
        Assert.DoesNotContain("<Life2>", screen);
        Assert.Equal(0, Pref("Coin"));
        float z = BallPos.z;
        // A hit 2.8 s after revival costs no life, and the ball covers more than 40 units
        // meanwhile.
        Hit("2.8");
        Assert.Contains("<Life3>", Show());
        Assert.True(BallPos.z - z > 40f);

        // The next loss, from a goblin or a keeper, goes straight to the results with the ending
        // sound and no second continue.
        Place(lastHit, new Vector3(0.5f, y, 3f));
        string printed = Play("wait 1");
        screen = Show();
        Assert.Contains("♪ Ending", printed);
        Assert.DoesNotContain("<ContinuePanel>", screen);
        Assert.Contains("[Btn_Home]", screen);
        Assert.Contains("Result_ScoreText: \"", screen);
    }

    [Theory]
    [InlineData(40, false)]
    [InlineData(41, true)]
    public void The_best_score_is_saved_and_posted_only_when_beaten(int score, bool beaten)
    {
        SetPref("BestScore", 40);
        StartRun();
        LoseLives();
        Play("wait 2");
        Player.Score = score;
        Play("click Btn_GiveUp", "wait 2.5");
        // A best of 40 is kept when the score ties it; only 41 replaces it and is posted, and
        // nothing posted reads 0.
        Assert.Equal(beaten ? score : 40, Pref("BestScore"));
        Assert.Equal(beaten ? score : 0, GameServices.BestScore("BestScore"));
        Assert.Contains("BestScoreText: \"" + (beaten ? score : 40) + "M\"", Show());
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void The_interstitial_shows_on_every_fourth_game_and_never_with_no_ads(int noAds)
    {
        SetPref("BuyNoAds", noAds);
        StartRun();
        for (int game = 1; game <= 4; game++)
        {
            bool shown = ToResults().Contains("[ad] interstitial shown");
            // Over four games in a row, only the fourth shows the interstitial, and then only
            // without no-ads.
            Assert.True(shown == (game == 4 && noAds == 0), "game " + game);
            Play("click Btn_Re", "wait 2");
        }
    }

    [Fact]
    public void Getting_a_ball_from_the_results_needs_300_coins()
    {
        SetPref("Coin", 300);
        StartRun();
        ToResults();
        Assert.Contains("<Img_GetABall>", Show());
        Play("click Btn_PlusScoccerBall", "wait 2");
        Assert.Equal("GetBallScene", Engine.ActiveScene);
        // Getting a ball moves to GetBallScene and spends exactly 300 coins.
        Assert.Equal(0, Pref("Coin"));
    }

    [Fact]
    public void Short_of_coins_the_block_takes_the_get_ball_press_until_the_reward_ad_lifts_them_past_300()
    {
        SetPref("Coin", 250);
        StartRun();
        ToResults();
        // With 250 coins the block takes the press and the scene stays; after the reward ad, the
        // press goes through and costs 300 of the new total.
        Assert.Contains("BlockImg covers Btn_PlusScoccerBall", Play("click Btn_PlusScoccerBall", "wait 2"));
        Assert.Equal("Gonaldo_GameScene", Engine.ActiveScene);
        Play("click Btn_RewardAd", "wait 5");
        int coins = Pref("Coin");
        Assert.Contains("<Img_GetABall>", Show());
        Play("click Btn_PlusScoccerBall", "wait 2");
        Assert.Equal("GetBallScene", Engine.ActiveScene);
        Assert.Equal(coins - 300, Pref("Coin"));
    }

    [Fact]
    public void The_coin_reward_ad_gives_290_to_309_coins_with_the_burst_and_does_not_revive()
    {
        SetPref("Coin", 10);
        StartRun();
        ToResults();
        Play("click Btn_RewardAd", "wait 1");
        Assert.Contains("<CoinPanel>", Show());
        Play("wait 1.5");
        // After 2.5 s the burst has made 19 coin sprites, and 10 coins plus 290 to 309 gives 300
        // to 319.
        Assert.Equal(19, Engine.Objects.Count(g => g.CompareTag("CoinSprite")));
        Assert.InRange(Pref("Coin"), 300, 319);
        string screen = Show();
        Assert.Contains("CoinText: \"" + Pref("Coin") + "\"", screen);
        Assert.DoesNotContain("[Btn_RewardAd]", screen);
        // The reward ad button is then gone and no life comes back; 2.5 s more shows the get-ball
        // image.
        Assert.DoesNotContain("<Life3>", screen);
        Assert.Contains("<Img_GetABall>", Play("wait 2.5", "show"));
    }

    [Theory]
    [InlineData(false, "Btn_NoAds")]
    [InlineData(true, "Btn_NoAds")]
    [InlineData(false, "restore")]
    [InlineData(true, "restore")]
    public void No_ads_is_granted_only_when_the_store_was_paid(bool paid, string button)
    {
        // Only a paid store grants no-ads, through either the buy button or restore, and the
        // banner at the next start follows the grant.
        if (paid) AppStore.MarkPaid("no_ads");
        Boot();
        Play("click " + button, "wait 1.1");
        Assert.DoesNotContain("<LoadingImg>", Show());
        Assert.Equal(paid ? 1 : 0, Pref("BuyNoAds"));
        string printed = Play("click Btn_Start", "wait 1.3");
        Assert.Contains(paid ? "[ad] banner hidden" : "[ad] banner shown", printed);
        Assert.DoesNotContain(paid ? "[ad] banner shown" : "[ad] banner hidden", printed);
    }

    [Fact]
    public void The_pool_hands_out_a_pushed_or_self_hidden_object_before_making_a_new_one()
    {
        Boot();
        GameObject goblin = ObjectPool.Instance.PullObject("StandGoblin");
        ObjectPool.Instance.PushObject(goblin);
        // A pushed object is handed out again; a second pull with none free makes a new one, and
        // both are active.
        Assert.Same(goblin, ObjectPool.Instance.PullObject("StandGoblin"));
        GameObject another = ObjectPool.Instance.PullObject("StandGoblin");
        Assert.NotSame(goblin, another);
        Assert.True(goblin.activeSelf && another.activeSelf);

        GameObject coinSprite = ObjectPool.Instance.PullObject("CoinSprite");
        // By 2.1 s the coin sprite has hidden itself, so the pool hands it back instead of making
        // a second one.
        Play("wait 2.1");
        Assert.False(coinSprite.activeSelf);
        Assert.Same(coinSprite, ObjectPool.Instance.PullObject("CoinSprite"));
        Assert.Single(Engine.Objects, g => g.name == "CoinSprite");
    }

    [Fact]
    public void The_selected_ball_is_the_skin_and_flashes_its_own_tint_on_a_hit()
    {
        SetPref("CurrentSelectedBall", 12);
        StartRun();
        Renderer skin = Obj("PlayerSkinBall").GetComponent<Renderer>();
        // Selected ball 12 becomes the skin's shared material, Ball_12.
        Assert.Equal("Ball_12", skin.sharedMaterial.name);
        Hit("0.02");
        float reddest = 1f;
        // Forty waits of 0.02 s cover 0.8 s of the flash, keeping the lowest red channel, which
        // must fall to 0.28 to 0.35.
        for (int i = 0; i < 40; i++) { Play("wait 0.02"); reddest = Mathf.Min(reddest, skin.sharedMaterial.color.r); }
        Assert.InRange(reddest, 0.28f, 0.35f);
        Play("wait 3");
        // Three seconds later the tint is white again and the skin is shown.
        Assert.Equal(Color.white, skin.sharedMaterial.color);
        Assert.True(skin.enabled);
    }
}
