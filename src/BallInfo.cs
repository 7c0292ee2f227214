/*
 * Tracks one selectable ball: its index, its display strings, whether the player owns it, and an
 * optional spin. Start loads ownership from ObscuredPrefs, RotateOn and RotateOff toggle a spin
 * about the vertical axis, and BuyBallNow marks the ball owned and recolours it white.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class BallInfo : MonoBehaviour {

    /// <summary>
    /// Picks which "Have_Ball_N" key Start reads; index 0 is always owned and any index outside 0
    /// to 26 keeps the BuyCheck value set on the component.
    /// </summary>
    public int BallInt;
    public string BallName;
    public string BallClass;
    bool Rotating;
    /// <summary>
    /// Ownership flag: 1 means owned, otherwise whatever ObscuredPrefs holds for the ball's key.
    /// </summary>
    public int BuyCheck;
    public int Coin;
    /// <summary>
    /// Spin rate in degrees per second; at 10, one full turn takes 36 seconds.
    /// </summary>
    float rotateSpeed = 10f;

    // Use this for initialization
    void Start()
    {
        // Each branch maps BallInt N to the key "Have_Ball_N", for example BallInt 7 reads
        // "Have_Ball_7"; the chain covers indices 1 to 26.
        if (BallInt == 0)
        {
            BuyCheck = 1;
        }
        else if (BallInt == 1)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_1");
        }
        else if (BallInt == 2)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_2");
        }
        else if (BallInt == 3)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_3");
        }
        else if (BallInt == 4)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_4");
        }
        else if (BallInt == 5)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_5");
        }
        else if (BallInt == 6)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_6");
        }
        else if (BallInt == 7)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_7");
        }
        else if (BallInt == 8)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_8");
        }
        else if (BallInt == 9)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_9");
        }
        else if (BallInt == 10)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_10");
        }
        else if (BallInt == 11)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_11");
        }
        else if (BallInt == 12)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_12");
        }
        else if (BallInt == 13)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_13");
        }
        else if (BallInt == 14)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_14");
        }
        else if (BallInt == 15)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_15");
        }
        else if (BallInt == 16)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_16");
        }
        else if (BallInt == 17)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_17");
        }
        else if (BallInt == 18)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_18");
        }
        else if (BallInt == 19)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_19");
        }
        else if (BallInt == 20)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_20");
        }
        else if (BallInt == 21)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_21");
        }
        else if (BallInt == 22)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_22");
        }
        else if (BallInt == 23)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_23");
        }
        else if (BallInt == 24)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_24");
        }
        else if (BallInt == 25)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_25");
        }
        else if (BallInt == 26)
        {
            BuyCheck = ObscuredPrefs.GetInt("Have_Ball_26");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Rotating)
        {
            // Scaling by Time.deltaTime keeps the spin at rotateSpeed degrees per second
            // regardless of frame rate.
            transform.Rotate(Vector3.up * rotateSpeed * Time.deltaTime);
        }
    }

    public void RotateOn()
    {
        Rotating = true;
    }

    public void RotateOff()
    {
        Rotating = false;
    }

    /// <summary>
    /// Sets ownership only for this instance; it writes nothing to ObscuredPrefs, so Start reads
    /// the stored value again the next time the ball loads.
    /// </summary>
    public void BuyBallNow()
    {
        BuyCheck = 1;
      // Reading Renderer.material gives this renderer its own material instance, so only the first
      // child renderer found turns white and other balls sharing the material keep their colour.
      GetComponentInChildren<Renderer>().material.color = Color.white;
    }
}
