using UnityEngine;

/// <summary>
/// Holds the skin objects set in the Inspector; nothing here reads the array.
/// </summary>
public class currentSelectedBall : MonoBehaviour
{
    public GameObject[] BallArray;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
