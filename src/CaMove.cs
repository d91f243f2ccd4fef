/*
 * Scrolls this object up by BallMove.MoveS per tick while its three XX children move down by MoveS
 * plus 5 and wrap back up 3900 units once below -1300. When the height passes the next multiple of
 * 200, climbing stops and scene 2 loads one second later. DD steps the tilt through a fixed
 * three-angle cycle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CaMove : MonoBehaviour {
	public static CaMove _instanceCaM;

	public int y_Num;

	public GameObject xx;
	public GameObject xx1;
	public GameObject xx2;

	public int num=1;
	// Use this for initialization
	void Awake ()
	{
		_instanceCaM = this;
		xx = gameObject.transform.Find ("XX").gameObject;
		xx1 = gameObject.transform.Find ("XX1").gameObject;
		xx2 = gameObject.transform.Find ("XX2").gameObject;
	}

	//小球框开始
	public void StartXj()
	{
		gameObject.transform.localPosition = new Vector3 (0f, 0f, 0f);

		xx.SetActive (true);
		xx1.SetActive (true);
		xx2.SetActive (true);

		InvokeRepeating ("XX", 0.1f, 0.001f);
		InvokeRepeating ("M", 0.1f, 0.001f);
	}

	public void M()
	{

		gameObject.transform.localPosition += new Vector3 (0f, BallMove.MoveS, 0f);

		// num starts at 1, so the first check is y > 200; GameStart cancels M, so this fires once
		// per StartXj.
		if(gameObject.transform.localPosition.y > 200*num) {
			num ++;
			GameStart ();
		}

	}

	public void XX()
	{
		xx.gameObject.transform.localPosition -= new Vector3 (0f, BallMove.MoveS+5f, 0f);
		xx1.gameObject.transform.localPosition -= new Vector3 (0f, BallMove.MoveS+5f, 0f);
		xx2.gameObject.transform.localPosition -= new Vector3 (0f, BallMove.MoveS+5f, 0f);

		// Because of the else-if chain, at most one child wraps per tick; 3900 is three times
		// 1300.
		if (xx.transform.localPosition.y <-1300f) {
			xx.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		}
		else if(xx1.transform.localPosition.y <-1300f) {
			xx1.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		}
		else if(xx2.transform.localPosition.y <-1300f) {
			xx2.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		}
	}

	//结算
	public void GameStart()
	{
		CancelInvoke ("M");
		Invoke ("G1", 1f);


	}
	//游戏结算
	public void G1()
	{
		SceneManager.LoadScene (2);
	}
	//小球
	public void DD()
	{
		// y_Num cycles 0, 1, 2, 0, giving tilts of 3, 0 and -3 degrees about z on successive
		// calls.
		if (y_Num == 0) {
			
			gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 3f));
			y_Num ++;

		} else if (y_Num == 1) {
			gameObject.transform.localRotation = Quaternion.identity;
			y_Num++;
		} else if (y_Num == 2) {
			gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, -3f));
			y_Num = 0;
		}	
	}
}
