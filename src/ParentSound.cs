/*
 * Bounces a UI element forever and plays a sound whenever its displayed ball changes. Start
 * records the current ChildBall and begins the bounce, SetChildBall swaps the ball, and Update
 * detects the swap by comparing against PreChildBall.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ParentSound : MonoBehaviour {

    public AnimationCurve Anim;
    public AnimationCurve Anim2;

    public GameObject ChildBall;
    public GameObject PreChildBall;

    // Use this for initialization
    void Start () {
        // Seeding PreChildBall here stops Update from playing the sound on the first frame.
        PreChildBall = ChildBall;

        StartCoroutine(StartAnim());
    }
	
	// Update is called once per frame
	void Update () {
        if(PreChildBall != ChildBall) //한 번만 실행해줘야함 
        {
            AudioManager.Instance().PlayChangeBallSound();
            PreChildBall = ChildBall;
        }
	}

    IEnumerator StartAnim()
    {
        // Starts the bounce 0.7 s after Start, and the coroutine's job ends once the sequence is
        // built.
        yield return new WaitForSeconds(0.7f);

      


        Sequence Sequence1 = DOTween.Sequence();

        Sequence1.PrependInterval(0.1f);

        // One loop is 0.1 + 0.2 + 0.3 + 0.2 + 0.4 = 1.2 s: up to 200, down to 0, a smaller hop to
        // 50, and back to 0.
        Sequence1.Append(gameObject.GetComponent<RectTransform>().DOAnchorPosY(200, 0.2f));
        Sequence1.Append(gameObject.GetComponent<RectTransform>().DOAnchorPosY(0, 0.3f));
        Sequence1.Append(gameObject.GetComponent<RectTransform>().DOAnchorPosY(50, 0.2f));
        Sequence1.Append(gameObject.GetComponent<RectTransform>().DOAnchorPosY(0, 0.4f));
        Sequence1.SetEase(Anim);
        // 1000 loops of 1.2 s last about 20 minutes, with the Anim curve easing the whole loop.
        Sequence1.SetLoops(1000);
    }

    public void SetChildBall(GameObject Child)
    {
        ChildBall = Child;
    }

   

  
}
