using UnityEngine;

/// <summary>The first scene: GoTo loads the game scene after about a second; the managers are made to last.</summary>
public static class BootScene
{
    public static void Build()
    {
        GoTo goTo = Kit.Obj("GoTo").AddComponent<GoTo>();
        goTo.targetScene = "Gonaldo_GameScene";
        goTo.isAsync = true;
        goTo.loadSec = 1f;
        Scenes.Persistent();
    }
}
