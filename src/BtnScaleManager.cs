/*
 * Each call starts a new sequence that waits 0.2 s, then grows Btn to 1.1 scale and shrinks it
 * back over 0.1 s each.
 */
using UnityEngine;
using DG.Tweening; 

public class BtnScaleManager : MonoBehaviour {

    public GameObject Btn;

    public void ScaleBtn()
    {
        Sequence Sequence1 = DOTween.Sequence();

        Sequence1.PrependInterval(0.2f);
        Sequence1.Append(Btn.GetComponent<RectTransform>().DOScale(Vector3.one * 1.1f, 0.1f));
        Sequence1.Append(Btn.GetComponent<RectTransform>().DOScale(Vector3.one, 0.1f));
    }
}
