using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Only stores alpha targets. Update is empty, so nothing here changes the image colours.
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
        // Replaces the 1f above with the night image's current alpha.
        NighttargetAlpha = NightImage.color.a;
    }
  

    void Update()
    {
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
        MorningtargetAlpha = 0.0f;
    }

    public void NightFadeIn()
    {
        MorningtargetAlpha = 1f;
    }
}
