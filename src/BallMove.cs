/*
 * Moves the object up on a repeating timer once StartBall is called: the first 69 ticks add MoveS
 * plus 6 each, and later ticks add only MoveS.
 */
using UnityEngine;

public class BallMove : MonoBehaviour {

	public static BallMove _instanceBallM;
	public static float MoveS=1f;
	public int num = 1;
	void Awake()
	{
		_instanceBallM = this;
	}


	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer> ().sortingOrder = 10;

	}

	public void StartBall()
	{
		InvokeRepeating ("M", 0.1f, 0.001f);
	}
	public void M()
	{
		if (num < 70) {
		
			gameObject.transform.localPosition += new Vector3 (0f, MoveS+6f, 0f);
			num++;
		} else {
			gameObject.transform.localPosition += new Vector3 (0f, MoveS, 0f);
		}

	}
}
