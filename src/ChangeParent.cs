/*
 * Moves this object between three pivot objects found by name: it starts under FrontRotate, and
 * each ClickChangeParent call then alternates it between the left and right pivots.
 */
using UnityEngine;

public class ChangeParent : MonoBehaviour
{
    public GameObject FrontParent;
    public Transform RightParent;
    public Transform LeftParent;

    bool IsRight = false;
    Transform thisTransform;

    // Start is called before the first frame update
    void Start()
    {
        thisTransform = transform;
        FrontParent = GameObject.Find("FrontRotate");
        RightParent = GameObject.Find("RightRotate").transform;
        LeftParent = GameObject.Find("LeftRotate").transform;
        transform.SetParent(FrontParent.transform);
    }

 
    /// <summary>
    /// Needs Start to have run first, since thisTransform is set there. The first call parents to
    /// LeftParent, the next to RightParent, and so on.
    /// </summary>
    public void ClickChangeParent()
    {
        if (!IsRight)
        {
            thisTransform.SetParent(LeftParent);
            IsRight = true;
        }

        else
        {
            thisTransform.SetParent(RightParent);
            IsRight = false;
        }
    }
}
