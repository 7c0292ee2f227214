using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GameScene, the older kick mode: the feet kick the ball (BallControl) down a walled course that it
/// makes ahead through ObjectPool; the camera follows (CameraMove).
/// The ball weighs 20, so a kick, (±0.5, 4, 8) * 1500 for one 0.02 s step, adds (±0.75, 6, 12) m/s and a
/// jump 15 m/s up (high enough for the fever ball at y 8.2). The floor pieces keep the ball up; the
/// walls (x ±23.5) are scenery without colliders, so nothing stops the ball before x ±22, where
/// BallControl restarts.
/// </summary>
static class GameSceneBuilder
{
    public static void Build()
    {
        GameObject[] lands = new GameObject[8];
        for (int i = 0; i < lands.Length; i++) lands[i] = Piece("Land" + (i + 1), "Land");
        GameObject floor = Piece("FloorObj");
        Kit.Box(floor, new Vector3(48, 1, 100)).center = new Vector3(0, -0.5f, 0);
        GameObject coin = Piece("Coin", "Coin");
        Kit.Sphere(coin, 1f, true);
        GameObject fever = Piece("FeverItem", "FeverItem");
        Kit.Sphere(fever, 1f, true);
        GameObject lifeBall = Piece("LifeBall", "LifeBall");
        Kit.Sphere(lifeBall, 0.8f);
        Kit.Body(lifeBall);
        GameObject stand = Goblin("StandGoblin"), keeper = Goblin("KeeperGoblin");
        GameObject[] prefabs = { floor, Piece("Tile0"), Piece("Tile1"), coin, fever, lifeBall, stand, keeper,
            Particle("RedParticle"), Particle("GreenParticle"), Particle("GreenFireWork") };
        ObjectPool pool = new GameObject("ObjectPool").AddComponent<ObjectPool>();
        pool.Prefabs = new GameObject[lands.Length + prefabs.Length];
        lands.CopyTo(pool.Prefabs, 0);
        prefabs.CopyTo(pool.Prefabs, lands.Length);
        foreach (GameObject prefab in pool.Prefabs) Kit.Prefab(prefab);

        GameObject ball = Kit.Obj("Ball", null, new Vector3(0, 0.5f, 0), "Player");
        Kit.Render(ball, "SoccerBall");
        Kit.Sphere(ball, 0.5f);
        Kit.Body(ball, true, false, 20f);
        BallControl control = ball.AddComponent<BallControl>();
        control.FlowerBall = Kit.Obj("FlowerBall", ball.transform, ball.transform.position);
        Kit.Render(control.FlowerBall, "FlowerBall");
        control.FlowerBall.SetActive(false);

        GameObject camera = Kit.Obj("Main Camera", null, new Vector3(0, 5, -10), "MainCamera");
        camera.transform.eulerAngles = new Vector3(15, 0, 0);
        camera.AddComponent<Camera>();
        CameraMove follow = camera.AddComponent<CameraMove>();
        follow.Player = ball;
        // A second view that keeps 14 behind the ball, and a ball that runs straight ahead beside the course.
        Kit.Obj("FrontCamera", null, new Vector3(0, 3, -14)).AddComponent<CameraFrontMove>();
        Kit.Obj("FrontBall", null, new Vector3(-30, 1, 0)).AddComponent<BallFrontMove>().Speed = 20;
        Light light = new GameObject("Directional Light").AddComponent<Light>();
        light.intensity = 1.35f;

        Transform canvas = Kit.Ui("Canvas", null).transform;
        Fade fade = new GameObject("Fade").AddComponent<Fade>();
        fade.MorningImage = Kit.Img("MorningImage", canvas);
        fade.NightImage = Kit.Img("NightImage", canvas);
        fade.MorningImage.color = fade.NightImage.color = new Color(1, 1, 1, 0);
        fade.FadeRate = 0.5f;
        control.ScoreTxt = Kit.Label("ScoreTxt", canvas, "0 M", new Vector2(0, 850));
        control.CoinText = Kit.Label("CoinText", canvas, "0", new Vector2(400, 850));
        control.LifeSlider = Bar("LifeSlider", canvas, 0, new Vector2(0, 780));
        control.ForceSlider = Bar("ForceSlider", canvas, 3000, new Vector2(-300, 700));
        control.MaxForceSlider = Bar("MaxForceSlider", canvas, 50, new Vector2(300, 700));
        control.FeverText = Kit.Label("FeverText", canvas, "FEVER!", new Vector2(0, 400)).gameObject;
        control.GameOverTxt = Kit.Label("GameOverTxt", canvas, "GAME OVER", new Vector2(0, 200)).gameObject;
        follow.GameOverTxt = control.GameOverTxt;
        // The results wait below the screen, hidden, until life runs out and they slide up.
        control.GameOverPanel = Kit.Img("GameOverPanel", canvas).gameObject;
        control.GonaldoTxt = Kit.Label("TitleTxt", canvas, "RESULT").gameObject;
        control.Result_ScoreTxt = Kit.Label("Result_ScoreTxt", canvas);
        control.BestScoreTxt = Kit.Label("BestScoreTxt", canvas);
        ChangeScene change = new GameObject("ChangeScene").AddComponent<ChangeScene>();
        control.RestartBtn = Kit.Btn("RestartBtn", canvas, control.ClickReStartBtn).gameObject;
        control.HomeBtn = Kit.Btn("HomeBtn", canvas, change.GameScene).gameObject;
        control.HomeBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(-200, 0);
        control.LeaderBoartBtn = Kit.Btn("LeaderBoartBtn", canvas, () => ThirdPartyManager.Instance.ShowLeaderBoard()).gameObject;
        control.LeaderBoartBtn.GetComponent<RectTransform>().anchoredPosition = new Vector2(200, 0);
        foreach (GameObject hidden in new[] { control.GameOverPanel, control.GonaldoTxt, control.Result_ScoreTxt.gameObject,
            control.BestScoreTxt.gameObject, control.RestartBtn, control.HomeBtn, control.LeaderBoartBtn })
        {
            hidden.GetComponent<RectTransform>().anchoredPosition += new Vector2(0, -1200);
            hidden.SetActive(false);
        }
        control.GameOverTxt.SetActive(false);

        // The foot buttons kick on press and come back on release; the goblin's feet move with them.
        ItweenFootMove feet = new GameObject("FootMove").AddComponent<ItweenFootMove>();
        feet.LeftFoot = Kit.Img("LeftGoblinFoot", canvas, new Vector2(-300, -500)).transform;
        feet.RightFoot = Kit.Img("RightGoblinFoot", canvas, new Vector2(300, -500)).transform;
        Button left = Kit.Btn("LeftFoot", canvas, control.KickLeft, feet.KickLeftFoot);
        Kit.Released[left] = () => { control.BackLeft(); feet.BackLeftFoot(); };
        Button right = Kit.Btn("RightFoot", canvas, control.KickRight, feet.KickRightFoot);
        Kit.Released[right] = () => { control.BackRight(); feet.BackRightFoot(); };
        control.LeftFoot = left.gameObject;
        control.RightFoot = right.gameObject;
        Kit.Btn("Jump", canvas, control.Jump);
        Kit.Btn("PauseTrue", canvas, control.PauseTrue);
        Kit.Btn("PauseFalse", canvas, control.PauseFalse);
        Kit.Btn("NightBtn", canvas, fade.MorningFadeOut, fade.NightFadeIn);
        Kit.Btn("MorningBtn", canvas, fade.NightFadeOut, fade.MorningFadeIn);

        control.Camera = camera;
        control.lt = light;
        control.Land1 = lands[0]; control.Land2 = lands[1]; control.Land3 = lands[2]; control.Land4 = lands[3];
        control.Land5 = lands[4]; control.Land6 = lands[5]; control.Land7 = lands[6]; control.Land8 = lands[7];
        control.FloorObj = prefabs[0]; control.Tile0 = prefabs[1]; control.Tile1 = prefabs[2];
        control.CoinObj = coin; control.FeverItem = fever; control.LifeBall = lifeBall;
        control.StandGoblinObj = stand; control.KeeperGoblinObj = keeper;
        control.RedParticle = prefabs[8]; control.GreenParticle = prefabs[9]; control.GreenFireWorkParticle = prefabs[10];
        control.x = 0.5f; control.y = 4; control.z = 8;
        control.KickForce = 1500;
        // The camera keeps 13 behind the ball; it falls 0.02 s of travel further behind, so past
        // 13.8 (40 m/s) kicks only steer.
        control.MaxSpeed = 13.8f;
        // The life bar empties in 50 s (0.4 a frame); a kick gives back 2 s of it.
        control.LifeMaxValue = 1000; control.PlusLife = 40; control.MinusLife = 0.4f;
        control.maxAngularVelocity = 50;
        control.WallCreatePosition = -20; control.WallCreateTerm = 20;
        control.FloorCreatePosition = -100; control.FloorCreateTerm = 100;
        control.BarrierCreatePosition = 60; control.BarrierTerm = 29; control.CoinTerm = 500;
        control.TileCreatePosition = -10; control.TileTerm = 10;
    }

    static GameObject Piece(string name, string tag = null)
    {
        GameObject piece = Kit.Obj(name, null, default, tag);
        Kit.Render(piece, name);
        return piece;
    }

    /// <summary>A goblin stands on the floor; a hit knocks it away, so it has a body without gravity.</summary>
    static GameObject Goblin(string name)
    {
        GameObject goblin = Piece(name, "Barrier");
        Kit.Box(goblin, new Vector3(1.5f, 2, 1.5f)).center = new Vector3(0, 1.1f, 0);
        Kit.Body(goblin);
        return goblin;
    }

    static GameObject Particle(string name)
    {
        GameObject particle = Kit.Obj(name);
        particle.AddComponent<ParticleSystem>();
        return particle;
    }

    static Slider Bar(string name, Transform canvas, float max, Vector2 position)
    {
        Slider slider = Kit.Ui(name, canvas, position).AddComponent<Slider>();
        slider.minValue = 0;
        slider.maxValue = max;
        return slider;
    }
}
