using UnityEngine;

public class CameraFrontMove : MonoBehaviour
{

    GameObject PlayerBall;

    // Use this for initialization
    void Start()
    {
        // Needs an object named exactly "Ball" in the scene, or Update throws.
        PlayerBall = GameObject.Find("Ball");

    }

    // Update is called once per frame
    void Update()
    {


        // Keeps the camera 14 units behind the ball on z only.
        transform.position = new Vector3(transform.position.x, transform.position.y, PlayerBall.transform.position.z - 14);


    }
}
