/*
 * Moves two foot transforms by fixed offsets with iTween over 0.6 s. Each kick is paired with a
 * back move of the exact opposite offset.
 */
using System.Collections;
using UnityEngine;

public class ItweenFootMove : MonoBehaviour {
	
	public Transform LeftFoot;
	public Transform RightFoot;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Moves the left foot by +300,+300. BackLeftFoot reverses it, so once both tweens finish, a
	/// kick followed by a back leaves the foot where it began.
	/// </summary>
	public void KickLeftFoot(){
		
		Hashtable ItweenValue = new Hashtable ();
		ItweenValue.Add ("position", new Vector3(300 ,300 , 0));
		ItweenValue.Add ("time", 0.6f);

		iTween.MoveBy(LeftFoot.gameObject, ItweenValue);

	}
	public void BackLeftFoot(){
		Hashtable ItweenValue = new Hashtable ();
		ItweenValue.Add ("position", new Vector3(-300 ,-300 , 0));
		ItweenValue.Add ("time", 0.6f);

		iTween.MoveBy(LeftFoot.gameObject, ItweenValue);
	}
	/// <summary>
	/// Moves the right foot by a smaller offset in the opposite direction, -153,-153, which
	/// BackRightFoot reverses.
	/// </summary>
	public void KickRightFoot(){
		Hashtable ItweenValue = new Hashtable ();
		ItweenValue.Add ("position", new Vector3(-153 ,-153 , 0));
		ItweenValue.Add ("time", 0.6f);

		iTween.MoveBy(RightFoot.gameObject, ItweenValue);
	}
	public void BackRightFoot(){
		Hashtable ItweenValue = new Hashtable ();
		ItweenValue.Add ("position", new Vector3(153 ,153 , 0));
		ItweenValue.Add ("time", 0.6f);

		iTween.MoveBy(RightFoot.gameObject, ItweenValue);
	}
}
