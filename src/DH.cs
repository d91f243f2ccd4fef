/*
 * Plays a 14-frame sprite animation named DH1 to DH14 every 0.05 seconds, then shows the MainU/Q
 * object and moves it up 7 units per tick until its y passes 650, when scene 2 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DH : MonoBehaviour {

	public static DH _instanceDHM;

	public UISprite us;
	public GameObject q;
	public int i=1;
	// Use this for initialization
	void Awake () {

		_instanceDHM = this;

		q = GameObject.Find ("MainU").transform.Find ("Q").gameObject;

		us = gameObject.GetComponent<UISprite> ();
	}
	public void StartDh()
	{
		InvokeRepeating ("D", 0.1f, 0.05f);
	}

	public void D()
	{
		us.spriteName = "DH" + i;
		i++;
		if (i > 14) {
			CancelInvoke ("D");
			q.SetActive (true);
			StartQW ();
		}

	}

	//启动
	public void StartQW()
	{
		InvokeRepeating ("QW", 0f, 0.001f);
	}

	//飞船启动
	public void QW()
	{
		q.gameObject.transform.localPosition += new Vector3 (0f , 7f, 0f);
		if (q.gameObject.transform.localPosition.y > 650f) {
			CancelInvoke ("QW");

			SceneManager.LoadScene (2);
		}
	}
}
