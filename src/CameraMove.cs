/*
 * Makes the camera follow the ball named "Ball" every physics step. Height and depth ease toward
 * an offset target by a fraction that grows over lerpTime, while the sideways position chases a
 * second target at a fixed rate. The currentLerpTimeZero methods restart the easing partway
 * through its ramp.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraMove : MonoBehaviour
{

    public Slider DistSlider;
    public float dist;
    public int Score;

    GameObject PlayerBall;
    public GameObject Player;
    public GameObject GameOverTxt;
    float lerpTime = 2.8f;

    Vector3 offset;
    Vector3 offset2;

    Vector3 LerpPos;
    public float CameraFollowSpeed;

    bool CheckGameStart;

    float currentLerpTime;
    float perc;
    float plusDist;
    float BallDist;
    Vector3 LerpPos2;
    // Use this for initialization
    void Start()
    {
        PlayerBall = GameObject.Find("Ball");

        // Captures the start gap to the ball, adjusted by (0, -2, 3), so the y and z target sits 2
        // units higher and 3 units less far along z than the camera's starting spot relative to
        // the ball.
        offset = transform.position - new Vector3(PlayerBall.transform.position.x, PlayerBall.transform.position.y - 2, PlayerBall.transform.position.z + 3);
        // Only the x part of offset2 is used, which keeps the camera's starting sideways gap to
        // the ball.
        offset2 = transform.position - new Vector3(PlayerBall.transform.position.x, -3, PlayerBall.transform.position.z + 4);

        CameraFollowSpeed = 7.8f;
    }

    void FixedUpdate()
    {
        // perc is taken before the timer advances and reaches 1 once currentLerpTime hits 2.8,
        // after which y and z snap to the target each step.
        perc = currentLerpTime / lerpTime;
        currentLerpTime += Time.deltaTime;
        if (currentLerpTime > lerpTime)
        {
            currentLerpTime = lerpTime;
        }


        Vector3 P1 = new Vector3(PlayerBall.transform.position.x, PlayerBall.transform.position.y, PlayerBall.transform.position.z) + offset;
        LerpPos = Vector3.Lerp(transform.position, P1, perc);
        Vector3 P2 = new Vector3(PlayerBall.transform.position.x, PlayerBall.transform.position.y, PlayerBall.transform.position.z) + offset2;

        // With a 0.02 s step the factor is 7.8 × 0.02 = 0.156, so x closes about 16% of the gap
        // per step.
        LerpPos2 = Vector3.Lerp(transform.position, P2, CameraFollowSpeed * Time.deltaTime);

        transform.position = new Vector3(LerpPos2.x, LerpPos.y, LerpPos.z);
    }

    public void currentLerpTimeZeroLeft()
    {
        // Restarting at 0.75 gives perc = 0.75 / 2.8 ≈ 0.27, a softer catch-up than starting from
        // zero; the left and right variants behave the same.
        currentLerpTime = 0.75f;
    }

    public void currentLerpTimeZeroRight()
    {
        currentLerpTime = 0.75f;
    }
}
