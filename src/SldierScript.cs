using UnityEngine;

public class SldierScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Takes a Vector2 and ignores it; calling it has no effect.
    /// </summary>
    public void Log(Vector2 vec2)
    {
    }
}
