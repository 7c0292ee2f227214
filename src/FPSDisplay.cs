/*
 * Shows smoothed FPS and milliseconds; each frame, the average delta moves 10% toward the latest
 * delta and is then truncated for display.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPSDisplay : MonoBehaviour
{
    public Text FPSTxt;
    float deltaTime = 0.0f;

    void Update()
    {
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;   
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
      
        FPSTxt.text = "FPS : " + (int)fps +" ,  msec : " + (int)msec ;
    }
}
