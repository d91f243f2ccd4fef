/*
 * Plays a burst-and-fall sequence: D turns and shifts three child sprites, hides them and starts
 * two 0.01-second repeats. bz shows the bbz and ppz children and cycles bbz's sprite; DL lowers
 * the object 10 units per tick until y is below -600, then hides bbz, moves it 1000 units right
 * and stops both repeats.
 */
using System.Collections.Generic;
using UnityEngine;

public class RedB : MonoBehaviour {

	public GameObject us1;
	public GameObject us2;
	public GameObject us3;

	public GameObject bb1;
	public GameObject ppz;
	public GameObject ppz3;

	//爆炸闪频
	public int num;
	public int num_S;

	public List<string> arrBz = new List<string>();
	// Use this for initialization
	void Start () {
		us1 = gameObject.transform.Find ("Sprite").gameObject;
		us2 = gameObject.transform.Find ("Sprite1").gameObject;
		us3 = gameObject.transform.Find ("Sprite2").gameObject;

		bb1 = gameObject.transform.Find ("bbz").gameObject;

		ppz = gameObject.transform.Find ("ppz").gameObject;
		ppz3= ppz.transform.Find("p3").gameObject;

		// arrBz is filled only here, so bz needs Start to have run before D.
		bzAdd ();
	}
	public void bzAdd()
	{
		arrBz.Add("bb1");
		arrBz.Add("bb2");
		arrBz.Add("bb3");
	}

	//开大
	public void D()
	{
		us1.gameObject.transform.Rotate (new Vector3 (0f, 0f, 15f));
		us2.gameObject.transform.localPosition += new Vector3 (0f, 30f, 0f);
		us3.gameObject.transform.Rotate (new Vector3 (0f, 0f, 15f));

		//设置下降
		InvokeRepeating ("bz", 0f, 0.01f);
		InvokeRepeating ("DL", 0f, 0.01f);

		us1.gameObject.SetActive (false);
		us2.gameObject.SetActive (false);
		us3.gameObject.SetActive (false);
	}

	//爆炸位置
	public void bz()
	{

		num_S++;
		ppz.gameObject.SetActive (true);
		bb1.gameObject.SetActive (true);
		// num walks 0, 1, 2 and wraps to 0, matching the three names in arrBz.
		bb1.GetComponent<UISprite> ().spriteName = arrBz[num];


		num++;
		if (num >2) {
			num = 0;
		}


	}

	//下路
	public void DL()
	{
		gameObject.transform.localPosition -= new Vector3 (0f, 10f, 0f);
		if (gameObject.transform.localPosition.y < -600f) {

			bb1.gameObject.SetActive (false);
			gameObject.transform.localPosition += new Vector3 (1000f, 0f, 0f);
			// CancelInvoke with no name stops bz as well as DL.
			CancelInvoke ();
		}
	}
}
