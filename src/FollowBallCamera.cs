/*
 * Moves the camera along world Z at Speed units per second while keeping X and Y, and slows it to
 * a stop after game over.
 */
using UnityEngine;

public class FollowBallCamera : MonoBehaviour
{
    public float Speed;
    public bool IsGameOver;
    private Transform TransformCamera;
    private Vector3 PosVector;
    void Start()
    {
        TransformCamera = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if(IsGameOver){
            if(Speed > 0)
            {
                // Speed drops by 0.3 per frame, so the time to stop depends on frame rate; from 20
                // it takes about 67 frames.
                Speed -= (0.3f);
            }
            else{
                Speed = 0;
            }
        }
        PosVector.Set(transform.position.x, transform.position.y, transform.position.z + Speed * Time.deltaTime);
        TransformCamera.position = PosVector;    
     }
     public void revival()
     {
        Speed = 20;
     }
    
}
