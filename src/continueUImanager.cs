using UnityEngine;
using DG.Tweening;

/// <summary>
/// Shows and hides the continue popup (Btn_Revival: RevivalManager.ShowRevivalAds, Btn_GiveUp:
/// BallControl2.GiveUpProcess).
/// </summary>
public class continueUImanager : MonoBehaviour {

    public GameObject ContinuePanel;

    public void ContinueAnimation()
    {
        ContinuePanel.SetActive(true);
        // The popup pops in from nothing, overshoots to 110% and settles.
        ContinuePanel.transform.localScale = Vector3.zero;
        Sequence Sequence1 = DOTween.Sequence();
        Sequence1.Append(ContinuePanel.transform.DOScale(new Vector3(1.1f, 1.1f, 1.1f), 0.2f));
        Sequence1.Append(ContinuePanel.transform.DOScale(new Vector3(1f, 1f, 1f), 0.1f));
    }

    public void ActiveFalseContinueUI()
    {
        ContinuePanel.SetActive(false);
    }
}
