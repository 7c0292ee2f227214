/*
 * Drives the player ball: each frame it moves sideways by Turn and forward by Speed, both in units
 * per second. ChangeAngle flips the sideways direction on every tap, and after IsGameOver is set,
 * TurnValue and Speed wind down to zero frame by frame.
 */
using UnityEngine;

public class BallMove : MonoBehaviour {

    bool IsRight;
    float Turn;

    public float TurnValue;
    public float Speed;

    public bool IsGameOver;
    public GameObject Img_HowToPlay;
    int TouchCount;


    Transform ThisTransform;


	// Use this for initialization
	void Start () {

        TouchCount = 0;
        ThisTransform = transform;
       
	}
	
	// Update is called once per frame
	void Update () {

        if (IsGameOver)
        {
            // Steps are per frame, not scaled by time: Speed 20 reaches 0 after about 67 frames at
            // 0.3 per frame.
            if (TurnValue > 0)
            {
                TurnValue -= 2;
            }
            else
            {
                TurnValue = 0;

            }

            if (Speed > 0)
            {
                Speed -= 0.3f;
               
            }
            else
            {
                Speed = 0;
              

            }
        }
        // Turn is only set in ChangeAngle, so the sideways speed stays at the value captured at
        // the last tap even while TurnValue shrinks.
        ThisTransform.position = new Vector3(ThisTransform.position.x + Turn * Time.deltaTime, ThisTransform.position.y, ThisTransform.position.z + Speed * Time.deltaTime);


      
        

    }

    public void ChangeAngle()
    {
        AudioManager.Instance().PlayKickSound();

        // Only taps that switch Turn to negative get past the early return, so TouchCount counts
        // every second tap and the hint hides on the second such tap, the fourth tap overall.
        if (IsRight)
        {
            IsRight = false;
            Turn = 1 * TurnValue;
            return;
        }
        else
        {
            IsRight = true;

            Turn = -1 * TurnValue;
        }



        if (TouchCount < 3)
        {
            TouchCount++;
        }

        if (TouchCount == 2)
        {
            Img_HowToPlay.SetActive(false);
        }

      


    }

    /// <summary>
    /// Restores fixed values of 8 and 20; IsGameOver is not cleared here, so if it is still true
    /// the Update wind-down resumes on the next frame.
    /// </summary>
    public void revival()
    {
        TurnValue = 8;
        Speed = 20;
    }
}
