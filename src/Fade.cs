/*
 * Cross-fades two images by steering each one's alpha toward a target that the four public methods
 * set.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Moves the morning and night images' alpha toward their targets at FadeRate per second.
/// </summary>
public class Fade : MonoBehaviour
{
    public float FadeRate;
    public Image MorningImage, NightImage;
    private float MorningtargetAlpha, NighttargetAlpha;
    void Start()
    {
        MorningtargetAlpha = 0.0f;
        NighttargetAlpha = 1f;
        // Replaces the 1 with the night image's current alpha, so that image holds steady until a
        // fade call.
        NighttargetAlpha = NightImage.color.a;
    }
  

    void Update()
    {
        Color morning = MorningImage.color, night = NightImage.color;
        // MoveTowards stops exactly at the target; for example, with FadeRate 2 the alpha goes
        // from 1 to 0 in 0.5 s.
        morning.a = Mathf.MoveTowards(morning.a, MorningtargetAlpha, FadeRate * Time.deltaTime);
        night.a = Mathf.MoveTowards(night.a, NighttargetAlpha, FadeRate * Time.deltaTime);
        MorningImage.color = morning;
        NightImage.color = night;
    }
    public void MorningFadeOut()
    {
        MorningtargetAlpha = 0.0f;
    }

    public void MorningFadeIn()
    {
        MorningtargetAlpha = 1f;
    }

      public void NightFadeOut()
    {
        NighttargetAlpha = 0.0f;
    }

    public void NightFadeIn()
    {
        NighttargetAlpha = 1f;
    }
}
