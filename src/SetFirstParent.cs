using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The player's skin ball: takes the selected ball's skin at the start and flashes while the ball
/// cannot be hurt.
/// </summary>
public class SetFirstParent : MonoBehaviour {

    Renderer BallRenderer;

    void Start()
    {
        BallRenderer = GetComponent<Renderer>();
        int SelectedBall = ObscuredPrefs.GetInt("CurrentSelectedBall", 0);
        GameObject Skin = GameObject.Find("currentSelectedBall").GetComponent<currentSelectedBall>().BallArray[SelectedBall];
        BallRenderer.sharedMaterial = Skin.GetComponentInChildren<Renderer>().sharedMaterial;

        // BallControl2 needs the skin ball before the first hit (OnDamage resets its material).
        GameObject.Find("Player2").GetComponent<BallControl2>().SetChildBall(gameObject);
    }

    public void DamageFade()
    {
        StopAllCoroutines();
        StartCoroutine(Fade());
    }

    /// <summary>
    /// Blinks every 0.1 s for the 3 s of invulnerability, then stays visible.
    /// </summary>
    IEnumerator Fade()
    {
        WaitForSeconds FadeTerm = new WaitForSeconds(0.1f);
        for (int i = 0; i < 30; i++)
        {
            BallRenderer.enabled = !BallRenderer.enabled;
            yield return FadeTerm;
        }
        BallRenderer.enabled = true;
    }
}
