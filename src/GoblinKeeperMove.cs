using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pooled goblin; a keeper reacts as the ball nears, and every goblin goes back to the pool when
/// hit or left behind.
/// </summary>
public class GoblinKeeperMove : MonoBehaviour
{
	[SerializeField] private Transform ThisTransfom;
	public Rigidbody rigid;
	public bool IsKeeper;		//Is goblin Keeper?
    public bool IsNormal;       //Is goblin Normal?
	public bool DoAction;		//Is goblin Keeper did Move?

	Animator anim;

	//Normal Goblin has a same two value as keeper doing move. for nothing error.
	public GameObject PlayerBall;
	public GameObject Player;
	float PlayerDist;
	BallControl2 BallControlScript;

	//only for Keeper
	int Score;					//Player Score
	float KeeperTime;			//Keeper's Acting time. depends on Score

	//For Using what?
	Vector3 InitVelocity;

	// Use this for initialization
	void Start ()
	{
        //Goblin Manage
        ThisTransfom = this.transform;
		StartCoroutine (FarGoblin());
		InitVelocity = new Vector3(0, 0, 0);

		//Component for off
		rigid = gameObject.GetComponent<Rigidbody>();

        //GameObject for Wait Action
        PlayerBall = GameObject.Find("NewBall");
        // Start always fills these by scene name, so "NewBall" and "Player2" must exist.
        Player = GameObject.Find ("Player2");

		//Get other script for time check
		BallControlScript = Player.GetComponent<BallControl2>();

		//Animation in goblin object
		anim = GetComponent<Animator> ();

		//If Normal, Idle
		if (IsKeeper == false) {
			// The second value replaces the first in the same frame, so normal goblins start with
			// anim 10.
			anim.SetInteger ("anim", 1);
			anim.SetInteger ("anim", 10);
		}
	}

	// Update is called once per frame
	void Update ()
    {
		//in keeper's Animation
		if (IsKeeper == true) {
			Score = BallControlScript.Score;
			
			if (Score < 1000) {
				// Reaction distance falls with score: 0 gives 20, 500 gives 15, 950 gives 11;
				// integer division drops the remainder.
				KeeperTime = 20 - (Score / 100);
			} else {
				KeeperTime = 11;
			}
			// Fires when the ball is less than KeeperTime behind the keeper on z.
			if (ThisTransfom.transform.position.z < PlayerBall.transform.position.z + KeeperTime) {
				if (DoAction == false) {
					int LeftOrRight = Random.Range(0, 2);

					if(LeftOrRight == 1)
						anim.SetInteger ("anim", 2);		//Animation - Foot
					else
						anim.SetInteger ("anim", 3);		//Animation - Head

					// Keeps the dive to one per approach; cleared only on reset or return to the
					// pool.
					DoAction = true;		//so keeper did action
				}

			}
		}

	}


	void OnEnable()
	{
		// Start and OnEnable both start FarGoblin, so on first activation two loops run; each
		// reuse adds one more.
		StartCoroutine (FarGoblin());
	}

	void OnTriggerEnter(Collider other){
		
		//when goblin was keeper
		if(other.gameObject.tag == "Ball"){
			
			StartCoroutine(EraseGoblin());
		}

	}

	//Erase goblin when ball hit gob and still move
	IEnumerator EraseGoblin()
	{
		// The 1 second wait lets the hit play out before the goblin is reset.
		yield return new WaitForSeconds (1f);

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
			// Goblins more than 20 units behind the player on z are reset and sent back to the
			// pool.
			if (ThisTransfom.transform.position.z < Player.transform.position.z - 20) {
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
