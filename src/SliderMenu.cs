using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// The select scene's row of balls, laid along +x. Dragging with the mouse held scrolls the row; on
/// release the ball nearest CenterX snaps to it and becomes the centre ball.
/// </summary>
public class SliderMenu : MonoBehaviour {

    public int CenterBallNumber;
    public GameObject MyBallManager;
    public GameObject SelectBallAniManager;
    public GameObject ParentSound;
    public float CenterX;
    public float DragScale; // 드래그한 픽셀당 이동 거리 (world units per pixel)

    GameObject[] Balls;
    bool IsDragging;
    float PreMouseX;

    void Start()
    {
        Balls = MyBallManager.GetComponent<MyBallManager>().Balls;

        // The saved ball is centred at once, without saving it again.
        int SelectedBall = ObscuredPrefs.GetInt("CurrentSelectedBall", 0);
        for (int i = 0; i < Balls.Length; i++)
        {
            if (Balls[i].GetComponent<BallInfo>().BallInt == SelectedBall)
            {
                SetCenterBall(i, false);
                return;
            }
        }
        SetCenterBall(0, false);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            IsDragging = true;
            PreMouseX = Input.mousePosition.x;
        }
        else if (IsDragging)
        {
            // The row follows the mouse, the release frame included.
            MoveRow((Input.mousePosition.x - PreMouseX) * DragScale);
            PreMouseX = Input.mousePosition.x;
        }

        if (IsDragging && Input.GetMouseButtonUp(0))
        {
            IsDragging = false;
            // 가장 가운데에 가까운 볼을 찾음
            int nearest = 0;
            for (int i = 1; i < Balls.Length; i++)
            {
                if (Mathf.Abs(Balls[i].transform.position.x - CenterX) < Mathf.Abs(Balls[nearest].transform.position.x - CenterX))
                {
                    nearest = i;
                }
            }
            SetCenterBall(nearest, true);
        }
    }

    void MoveRow(float dx)
    {
        foreach (GameObject ball in Balls)
        {
            Vector3 pos = ball.transform.position;
            ball.transform.position = new Vector3(pos.x + dx, pos.y, pos.z);
        }
    }

    void SetCenterBall(int index, bool save)
    {
        MoveRow(CenterX - Balls[index].transform.position.x);

        // 가운데 볼만 회전
        for (int i = 0; i < Balls.Length; i++)
        {
            if (i == index)
            {
                Balls[i].GetComponent<BallInfo>().RotateOn();
            }
            else
            {
                Balls[i].GetComponent<BallInfo>().RotateOff();
            }
        }

        BallInfo CenterBall = Balls[index].GetComponent<BallInfo>();
        CenterBallNumber = CenterBall.BallInt;
        SelectBallAniManager AniManager = SelectBallAniManager.GetComponent<SelectBallAniManager>();
        AniManager.BallName.GetComponent<Text>().text = CenterBall.BallName;
        AniManager.BallClass.GetComponent<Text>().text = CenterBall.BallClass;
        ParentSound.GetComponent<ParentSound>().SetChildBall(Balls[index]);

        // Only an owned ball becomes the one the game plays with.
        if (save && CenterBall.BuyCheck == 1)
        {
            ObscuredPrefs.SetInt("CurrentSelectedBall", CenterBall.BallInt);
        }
    }
}
