/*
 * Darkens a ball's material when the player does not own it. BallNum selects an ObscuredPrefs key
 * of the form Have_Ball_ plus a number, the stored value lands in BuyCheck, and only a value of
 * exactly 1 leaves the material's color untouched. Ball 0 needs no lookup and counts as owned. All
 * work happens once in Start, so a later change to the stored flag is not reflected by this
 * component until a new instance runs Start.
 */
using UnityEngine;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public class SetAlphaBall : MonoBehaviour
{
    /// <summary>
    /// Chooses which stored ownership flag to read. Values 1 to 26 map to a key with the same
    /// number and 0 means owned by default. Any other value matches no branch, so BuyCheck keeps
    /// its inspector value and the color is left alone.
    /// </summary>
    public int BallNum;
    /// <summary>
    /// Set in Start to 1 for ball 0, or to the raw integer stored under the matching key for balls
    /// 1 to 26; it is not limited to 0 or 1.
    /// </summary>
    public int BuyCheck;
    // Start is called before the first frame update
    void Start()
    {
        // Setting BuyCheck to 1 here keeps ball 0 consistent with the owned value the other
        // branches test for.
        if (BallNum == 0)
        {
            BuyCheck = 1;
        }

        else if (BallNum == 1)
        {
            // The key read is the literal written in this branch, here Have_Ball_1, not a string
            // built from BallNum, so the number in each literal must match its comparison.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_1");
            // Only exactly 1 counts as owned: a stored 0, 2 or -1 all fall through to the
            // darkening branch.
            if(BuyCheck == 1)
            {
                return;
            }

            else
            {
                // Sets red, green and blue to 0.1 each for a near-black tint, and the
                // three-argument Color constructor sets alpha to 1. Reading .material gives this
                // renderer its own material instance, so other objects sharing the original
                // material are not darkened.
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 2)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_2");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 3)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_3");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 4)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_4");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 5)
        {
            // Same pattern as the branches above: the number after Have_Ball_ must equal BallNum,
            // so editing one key without its comparison would read another ball's flag.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_5");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 6)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_6");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 7)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_7");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 8)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_8");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 9)
        {
            // Example: BallNum 9 with anything other than 1 saved under Have_Ball_9 leaves that
            // stored value in BuyCheck and turns the ball near-black.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_9");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 10)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_10");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 11)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_11");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 12)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_12");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 13)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_13");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 14)
        {
            // The return in each owned branch only skips the else; since the branches are
            // exclusive, the method would end there anyway.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_14");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 15)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_15");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 16)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_16");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 17)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_17");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 18)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_18");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 19)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_19");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 20)
        {
            // Requires a Renderer on this object whenever the ball is unowned; an owned ball never
            // touches the renderer.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_20");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 21)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_21");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 22)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_22");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 23)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_23");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 24)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_24");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 25)
        {
            // Supporting BallNum 27 would need its own branch with a Have_Ball_27 key; without
            // one, 27 matches nothing and keeps its original color.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_25");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }

        else if (BallNum == 26)
        {
            // Last handled value: BallNum 26 reads Have_Ball_26, and anything above it falls out
            // of the chain with no read and no tint.
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_26");
            if (BuyCheck == 1)
            {
                return;
            }

            else
            {
                // Every unowned branch writes the same color value, so changing the locked look
                // means editing all twenty-six of these lines.
                gameObject.GetComponent<Renderer>().material.color = new Color(0.1f, 0.1f, 0.1f);
            }
        }


    }
}
