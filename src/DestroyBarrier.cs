/*
 * Returns pooled barriers, coins and fever items to ObjectPool once they are more than 40 units
 * behind Player2 along z. A coroutine started on every enable does the check once a second. Before
 * pooling, a coin first gets a half-second fade to alpha 1 and an extra second's wait, and a fever
 * item has its Rigidbody velocities cleared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class DestroyBarrier : MonoBehaviour
{
    Rigidbody rigid;
    public bool IsCoin;
    Transform ThisTransform;
    Transform BallTransform;
    public bool IsFeverItem;
    public GameObject Ball;
    // Start is called before the first frame update
    void Start()
    {
        if(IsFeverItem)
            rigid = gameObject.GetComponent<Rigidbody>();
        ThisTransform = this.transform;
        Ball = GameObject.Find("Player2");
        BallTransform = Ball.transform;
    }

    private void OnEnable()
    {
        StartCoroutine(StartEraseCoroutine());
    }

    /// <summary>
    /// Only valid when IsFeverItem is set, because rigid is fetched in Start for that case alone.
    /// </summary>
    public void rigidZero()
    {
        rigid.velocity = Vector3.zero;
        rigid.angularVelocity = Vector3.zero;
    }

    IEnumerator StartEraseCoroutine()
    {
        while (true)
        {
            if(IsCoin)
            {
                yield return new WaitForSeconds(1f);
                // Example: with the ball at z 100 the limit is 60, so a coin at z 59 is pooled and
                // one at z 60 is not.
                if (ThisTransform.position.z < BallTransform.position.z - 40)
                {
                    Sequence Coin_Sequence = DOTween.Sequence();
                    Coin_Sequence.Append(gameObject.GetComponent<Renderer>().material.DOFade(1, 0.5f));
                    yield return new WaitForSeconds(1f);
                    ObjectPool.Instance.PushObject(gameObject);
                }
            }


            else
            {
                yield return new WaitForSeconds(1f);
                if (ThisTransform.position.z < BallTransform.position.z - 40)
                {
                    if(IsFeverItem)
                    {
                        rigid.velocity = Vector3.zero;
                        rigid.angularVelocity = Vector3.zero;
                    }

                    ObjectPool.Instance.PushObject(gameObject);
                }
            }


        }
    }

}
