/*
 * Registers the five scenes with their builders and creates the two managers that survive scene
 * loads. Host.Start calls RegisterAll before any load, and calls Persistent only when a named
 * scene is started directly, so starting from Boot skips it. Persistent looks each manager up by
 * name first, so calling it again keeps the existing ones instead of adding more.
 */
using UnityEngine;

/// <summary>
/// The scenes the scripts load, each built in code by its builder, and the managers that live across them.
/// </summary>
public static class Scenes
{
    public static void RegisterAll()
    {
        // Boot is the scene Host.Start loads when no scene name is given.
        Engine.RegisterScene("Boot", BootScene.Build);
        Engine.RegisterScene("Gonaldo_GameScene", MainScene.Build);
        Engine.RegisterScene("SelectBallScene", SelectBallSceneBuilder.Build);
        Engine.RegisterScene("GetBallScene", GetBallSceneBuilder.Build);
        Engine.RegisterScene("GameScene", GameSceneBuilder.Build);
    }

    /// <summary>The persistent ThirdPartyManager and AudioManager, unless they already exist.</summary>
    public static void Persistent()
    {
        // The lookup is by object name, so the name passed to Kit.Obj must stay the same for this
        // check to keep working.
        if (GameObject.Find("ThirdPartyManager") == null)
        {
            GameObject go = Kit.Obj("ThirdPartyManager");
            ThirdPartyManager third = go.AddComponent<ThirdPartyManager>();
            third.FacebookUrl = "https://example.com/facebook";
            third.RateUrl = "https://example.com/rate";
            third.ShareText = "Share text placeholder https://example.com/game";
            // Kept out of scene teardown so the manager stays when Engine.LoadScene replaces the
            // scene.
            Object.DontDestroyOnLoad(go);
        }
        if (GameObject.Find("AudioManager") == null)
        {
            GameObject go = Kit.Obj("AudioManager");
            // Added before AudioManager so that its Awake finds this source; without it, Awake
            // would add one of its own.
            go.AddComponent<AudioSource>();
            AudioManager audio = go.AddComponent<AudioManager>();
            audio.KickSound = Kit.Clip("Kick");
            audio.ChangeBallSound = Kit.Clip("ChangeBall");
            audio.ClickSound = Kit.Clip("Click");
            audio.CoinSound = Kit.Clip("Coin");
            audio.Gotcha_goalSound = Kit.Clip("Gotcha_goal");
            audio.Gotcha_ballSound = Kit.Clip("Gotcha_ball");
            audio.GoalSound = Kit.Clip("Goal");
            audio.GoblinSound = Kit.Clip("Goblin");
            audio.DieSound = Kit.Clip("Die");
            audio.EndingSound = Kit.Clip("Ending");
            audio.StartBtnSound = Kit.Clip("StartBtn");
            audio.ContinuePopUpSound = Kit.Clip("ContinuePopUp");
            Object.DontDestroyOnLoad(go);
        }
    }
}
