using UnityEngine;

/// <summary>
/// A pivot the player's ball hangs from (FrontRotate, LeftRotate, RightRotate): turns about x every
/// frame until the game is over, and again after a revival.
/// </summary>
public class rotateBall : MonoBehaviour {

    public float RotateSpeed; // 초당 회전 각도 (degrees per second)
    bool IsGameOver;

    void Update()
    {
        if (!IsGameOver)
        {
            transform.Rotate(Vector3.right * RotateSpeed * Time.deltaTime);
        }
    }

    public void GameOver()
    {
        IsGameOver = true;
    }

    public void revival()
    {
        IsGameOver = false;
    }
}
