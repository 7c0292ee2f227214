using UnityEngine;

/// <summary>
/// Returns a floor piece to the pool once it is more than 200 units behind the ball on z.
/// </summary>
public class DestroyFloor : MonoBehaviour
{
    public GameObject Ball;
    // Start is called before the first frame update
    void Start()
    {
        Ball = GameObject.Find("Player2");
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame; floors use a wider margin than obstacles' 40 units.
        if (transform.position.z < Ball.transform.position.z - 200)
        {
            ObjectPool.Instance.PushObject(gameObject);
        }
    }
}
