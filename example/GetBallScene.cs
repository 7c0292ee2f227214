using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// GetBallScene: the player taps one of three cards, the goblin kicks the ball into it (KickBall,
/// KickGoblin, rotateCard) and a random ball is won.
/// The camera looks along +x, so +z is the screen's left. The kicked ball (mass 36, gravity) gets
/// (90, 50, 30|0|-20) * 600 * 0.02 / 36 = (30, 16.7, 10|0|-6.7) m/s from the kick and tops out 1.7 s
/// later near x 51, y 14.5; the cards' front faces stand just past that (x 52), 4 high while they bob
/// between 14.5 and 15.5, each at the z the ball has there. Met at its top, the ball slides down the
/// card's face and drops, so it touches the card only once.
/// </summary>
static class GetBallSceneBuilder
{
    public static void Build()
    {
        GameObject camera = Kit.Obj("Main Camera", null, new Vector3(-12, 6, 2.8f), "MainCamera");
        camera.transform.eulerAngles = new Vector3(0, 90, 0);
        camera.AddComponent<Camera>();
        KickBall kick = camera.AddComponent<KickBall>();
        new GameObject("Directional Light").AddComponent<Light>().intensity = 1f;

        Kit.Box(Kit.Obj("Ground", null, new Vector3(30, -0.5f, 0)), new Vector3(100, 1, 80));
        GameObject ball = Kit.Obj("Ball", null, new Vector3(0, 0.5f, 0), "Ball");
        Kit.Render(ball, "SoccerBall");
        Kit.Sphere(ball, 0.5f);
        Kit.Body(ball, true, false, 36f);
        GameObject goblin = Kit.Obj("KickGoblin", null, new Vector3(-2, 0, 0));
        Kit.Render(goblin, "Goblin");
        goblin.AddComponent<Animator>();
        KickGoblin kicker = goblin.AddComponent<KickGoblin>();
        GameObject backPanel = Kit.Obj("BackPanel", null, new Vector3(90, 10, 0));
        Kit.Render(backPanel, "BackPanel");

        Transform canvas = Kit.Ui("Canvas", null).transform;
        // The dark panel behind the won ball, faded in by the hit card.
        Image resultPanel = Kit.Img("ResultPanel", canvas);
        resultPanel.color = new Color(0, 0, 0, 0);
        GameObject cardParticle = Particle("CardParticle");
        float[] cardZ = { 17.2f, 0f, -11.5f };
        for (int i = 0; i < 3; i++)
        {
            string tag = "Card" + (i + 1);
            GameObject card = Kit.Obj(tag, null, new Vector3(53, 15, cardZ[i]), tag);
            // rotateCard pops the card up to scale 110; the box is then 2 deep, 4 high, 4 wide.
            card.transform.localScale = Vector3.one * 50;
            Kit.Box(card, new Vector3(2, 4, 4) / 110f);
            rotateCard rotate = card.AddComponent<rotateCard>();
            rotate.BackPanel = resultPanel.gameObject;
            rotate.Particle = cardParticle;
            rotate.Panel = Kit.Obj("Panel", card.transform, card.transform.position);
            Kit.Render(rotate.Panel, "CardFace" + (i + 1));
        }

        // The balls to win wait out of sight until KickBall brings one before the hit card.
        kick.Balls = new GameObject[27];
        for (int i = 0; i < kick.Balls.Length; i++)
        {
            kick.Balls[i] = SelectBallSceneBuilder.Ball(i, new Vector3(0, -50, 0));
        }
        kick.BallBuyCheck = new int[27];
        kick.Text_BallName = Kit.Label("Text_BallName", canvas, "", new Vector2(0, 500));
        kick.Text_BallClass = Kit.Label("Text_BallClass", canvas, "", new Vector2(0, 420));
        GameObject check = Kit.Btn("Btn_CheckBtn", canvas, kick.CheckBtn).gameObject;
        check.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -600);
        check.transform.localScale = new Vector3(0, 1, 1); // pops in once a ball is won
        kick.Btn_CheckBtn = check;
        kick.KickBallParticle = Particle("KickBallParticle");
        kick.BackPanel = backPanel;
        kick.Ball = ball;
        kick.KickGoblin = goblin;
        kick.BackBtn = kick.Btn_Back = Kit.Btn("Btn_Back", canvas, kicker.Back).gameObject;
    }

    static GameObject Particle(string name)
    {
        GameObject particle = Kit.Obj(name);
        particle.AddComponent<ParticleSystem>();
        return Kit.Prefab(particle);
    }
}
