/*
 * Moves the object forward along z at Speed units per second, and once GameOver has been called it
 * slows by 7.3 units per second each second until Speed drops below zero.
 */
using UnityEngine;

public class BallFrontMove : MonoBehaviour {

    public float Speed;  
    bool CheckGameOver;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + Speed * Time.deltaTime);

        if (CheckGameOver && Speed >= 0)
        {
            Speed -= 7.3f * Time.deltaTime;
        }
      
    }

    public void GameOver()
    {
        CheckGameOver = true;
    }

  
}
