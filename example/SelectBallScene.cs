using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// SelectBallScene: the row of 27 balls the player scrolls (SliderMenu) to choose a skin, with the
/// intro and exit tweens (SelectBallAniManager), the legend ball purchase (BuyBallManager) and restore.
/// </summary>
static class SelectBallSceneBuilder
{
    // The balls' names; GetBallScene shows the same balls.
    internal static readonly string[] BallNames = {
        "Classic", "Street", "Retro", "Tango", "Stripe", "Pixel", "Ocean", "Forest", "Desert",
        "Candy", "Lava", "Ice", "Thunder", "Golden Crown", "Galaxy", "Thumbs Up", "Neon", "Samurai",
        "Dragon Egg", "Cheese", "Planet", "Phoenix", "Diamond", "Panda", "Watermelon", "Skull", "Sun King" };

    // 13, 18, 22 and 26 are the legend balls sold in the store (legend1..legend4).
    internal static string BallClass(int i)
    {
        if (i == 13 || i == 18 || i == 22 || i == 26) return "LEGENDARY";
        if (i == 12 || i == 17 || i == 21 || i == 25) return "UNIQUE";
        return i < 6 ? "NORMAL" : "RARE";
    }

    /// <summary>Ball i: BallInfo and a renderer with its own placeholder skin.</summary>
    internal static GameObject Ball(int i, Vector3 position)
    {
        GameObject ball = Kit.Obj("Ball" + i, null, position);
        Kit.Render(ball, "BallSkin" + i);
        BallInfo info = ball.AddComponent<BallInfo>();
        info.BallInt = i;
        info.BallName = BallNames[i];
        info.BallClass = BallClass(i);
        return ball;
    }

    public static void Build()
    {
        const float CenterX = 23.44f, RowZ = 94.11f, Spacing = 3f;
        GameObject camera = Kit.Obj("Main Camera", null, new Vector3(CenterX, 0, 84.11f), "MainCamera");
        camera.AddComponent<Camera>();
        new GameObject("Directional Light").AddComponent<Light>().intensity = 1f;

        GameObject[] balls = new GameObject[27];
        for (int i = 0; i < balls.Length; i++)
        {
            balls[i] = Ball(i, new Vector3(CenterX + i * Spacing, 0, RowZ));
            balls[i].AddComponent<SetAlphaBall>().BallNum = i;
        }
        GameObject myBalls = new GameObject("MyBallManager");
        myBalls.AddComponent<MyBallManager>().Balls = balls;

        Transform canvas = Kit.Ui("Canvas", null).transform;
        GameObject loading = Kit.Img("LoadingImg", canvas).gameObject;
        loading.AddComponent<eraseloading>();
        loading.SetActive(false);

        SelectBallAniManager ani = new GameObject("SelectBallAniManager").AddComponent<SelectBallAniManager>();
        BuyBallManager buy = new GameObject("BuyBallManager").AddComponent<BuyBallManager>();
        ThirdPartiManagerIngame ingame = new GameObject("ThirdPartiManagerIngame").AddComponent<ThirdPartiManagerIngame>();
        ingame.LoadingImg = loading;
        new GameObject("SldierScript").AddComponent<SldierScript>();

        ani.Camera = camera;
        ani.BallName = Kit.Label("BallName", canvas, "", new Vector2(0, -100)).gameObject;
        ani.BallClass = Kit.Label("BallClass", canvas, "", new Vector2(0, -160)).gameObject;
        // The back and restore buttons wait off-screen until the intro slides them in.
        ani.BackBtn = Kit.Btn("BackBtn", canvas, ani.StartOut).gameObject;
        ani.BackBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-1000, 790);
        ani.RestoreBtn = Kit.Btn("RestoreBtn", canvas, ingame.ReStore).gameObject;
        ani.RestoreBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(1000, 790);
        ani.checkBtn = Kit.Btn("checkBtn", canvas, ani.StartOut).gameObject;
        ani.checkBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200, -600);
        Button inApp = Kit.Btn("InAppBtn", canvas, buy.BuyBall);
        inApp.GetComponent<RectTransform>().anchoredPosition = new Vector2(200, -600);
        BtnScaleManager pop = inApp.gameObject.AddComponent<BtnScaleManager>();
        pop.Btn = inApp.gameObject;
        inApp.onClick.AddListener(pop.ScaleBtn);
        ani.InAppBtn = inApp.gameObject;

        // SliderMenu comes before ParentSound, so its Start hands over the centre ball first and
        // no change sound plays at the start.
        SliderMenu slider = new GameObject("SliderMenu").AddComponent<SliderMenu>();
        slider.MyBallManager = myBalls;
        slider.SelectBallAniManager = ani.gameObject;
        slider.CenterX = CenterX;
        slider.DragScale = Spacing / 300f; // a 300-pixel swipe moves the row by one ball
        ParentSound sound = Kit.Ui("ParentSound", canvas).AddComponent<ParentSound>();
        sound.Anim = AnimationCurve.Linear(0, 0, 1, 1);
        sound.Anim2 = AnimationCurve.Linear(0, 0, 1, 1);
        slider.ParentSound = sound.gameObject;

        buy.LoadingImg = loading;
        buy.SliderMenu = slider.gameObject;
        buy.LegendBall1 = balls[13];
        buy.LegendBall2 = balls[18];
        buy.LegendBall3 = balls[22];
        buy.LegendBall4 = balls[26];
    }
}
