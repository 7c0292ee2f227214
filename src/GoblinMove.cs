using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Same pooling and reset flow as GoblinKeeperMove, with a shadow that hides on hit.
/// </summary>
public class GoblinMove : MonoBehaviour
{
	public GameObject Shadow;
	private Transform ThisTransform;
	public Rigidbody rigid;
	public bool IsKeeper;       //Is goblin Keeper?
    public bool IsNormal;       //Is goblin Normal?
	public bool DoAction;       //Is goblin Keeper did Move?

    // For Normal Goblin
    Animator anim;
    public GameObject PlayerBall;
    public GameObject Player;
    float PlayerDist;

    //only for Keeper
    BallControl2 BallControlScript; // other script
    int Score;                                      //Player Score
    float KeeperTime;                               //Keeper's Acting time.

    //Using??
    Vector3 InitVelocity;


    // Use this for initialization
    void Start ()
    {
        //Goblin Manage
        ThisTransform = this.transform;
        StartCoroutine (FarGoblin());
		InitVelocity = new Vector3(0, 0, 0);

		//Component for Set off
		rigid = gameObject.GetComponent<Rigidbody>();

        //GameObject for Wait Action
        PlayerBall = GameObject.Find("NewBall");
        Player = GameObject.Find ("Player2");

        //Get Score for keeper time
        BallControlScript = Player.GetComponent<BallControl2>();

        //Animation in goblin object
        anim = GetComponent<Animator> ();

		//if Normal, idle to run
		if (IsKeeper == false) {
			anim.SetInteger ("anim", 1);
			// Set to 1 and then 10 in one frame; only 10 takes effect.
			anim.SetInteger ("anim", 10);
		}


	}

	void OnEnable()
	{
		// Turns the shadow back on on reuse, since a hit turned it off before pooling.
		Shadow.SetActive (true);
		StartCoroutine (FarGoblin());
	}

	void OnTriggerEnter(Collider other){
		
		//when goblin was keeper
		if(other.gameObject.tag == "Ball"){
			Shadow.SetActive (false);
			StartCoroutine(EraseGoblin());
		}

	}

	void OnCollisionEnter(Collision collision){
		// A goblin that runs into a "Barrier" is cleared as if hit by the ball.
		if(collision.gameObject.tag == "Barrier"){
			Shadow.SetActive (false);
			StartCoroutine(EraseGoblin());
		}
	}

	//Erase goblin when ball hit gob and still move
	IEnumerator EraseGoblin()
	{
		yield return new WaitForSeconds(1f);

		anim.SetInteger ("anim", 1);		//idle
		DoAction = false;
		rigid.velocity = InitVelocity;
		rigid.angularVelocity = Vector3.zero;

		//It gets back to pool again
		ObjectPool.Instance.PushObject (gameObject);
	}

	//When Far goblin deactivet to get back isKeeper
	IEnumerator FarGoblin()
	{
		while (true) {
			
			yield return new WaitForSeconds (1f);
			// A goblin left more than 20 units behind the player on z goes back to the pool, even
			// if never hit.
			if (ThisTransform.transform.position.z < Player.transform.position.z - 20) {

				rigid.velocity = InitVelocity;
				rigid.angularVelocity = Vector3.zero;

				if (IsKeeper == true) {
					anim.SetInteger ("anim", 1);
				}
				DoAction = false;
				ObjectPool.Instance.PushObject (gameObject);
			}
		}
	}

	//called in Goal between Ball position
	public void StartFarGoblin(){
		StartCoroutine (FarGoblin());
	}

	public void Animation(){
		anim.SetInteger ("anim", 2);
	}


	public void IdleControl(){
		anim.SetInteger ("anim", 1);
		DoAction = false;
		rigid.velocity = new Vector3(0, 0, 0);
		rigid.angularVelocity = Vector3.zero;
	}
}
