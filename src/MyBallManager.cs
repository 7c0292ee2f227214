using UnityEngine;

/// <summary>
/// Holds the ball objects assigned in the Inspector; this class has no behaviour of its own.
/// </summary>
public class MyBallManager : MonoBehaviour {


    public GameObject[] Balls;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
