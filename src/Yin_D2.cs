/*
 * Runs a three-step prompt. show displays picture TU, TU2 or TU3 for step m, panel K holds the A
 * button, and A2 pulses between scale 1 and 1.5 every 0.4 s. Each click resumes the ball at 0.8
 * and hides K; the next step appears later, when o or J set the speed back to 0 and reopen K. The
 * third click saves through xChange, clears IsInv and destroys this object.
 */
using UnityEngine;

public class Yin_D2 : MonoBehaviour
{
	public UISprite tu1, tu2, tu3;
	public GameObject A2;
	public GameObject k;

	/// <summary>
	/// Current step, from 1 to 3; show and A branch on it.
	/// </summary>
	public int m = 1;

	public bool m1 = true;

	public bool m2 = true;

	public GameObject ball;

	void Start()
	{

		ball = GameObject.Find("ball");




		k = this.gameObject.transform.Find("K").gameObject;

		tu1 = this.gameObject.transform.Find("TU").gameObject.GetComponent<UISprite>();
		tu2 = this.gameObject.transform.Find("TU2").gameObject.GetComponent<UISprite>();
		tu3 = this.gameObject.transform.Find("TU3").gameObject.GetComponent<UISprite>();
		A2 = this.gameObject.transform.Find("K").Find("A2").gameObject;

		UIEventListener.Get(this.gameObject.transform.Find("K").Find("A").gameObject).onClick = A;
		show();
		InvokeRepeating("X", 0f, 0.4f);

	}


	public void X()
	{
		// Only the two exact scales swap; any other scale leaves A2 unchanged.
		if (A2.transform.localScale == new Vector3(1, 1, 1))
		{
			A2.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

		}
		else if (A2.transform.localScale == new Vector3(1.5f, 1.5f, 1.5f))
		{
			A2.transform.localScale = new Vector3(1, 1, 1);
		}


	}

	public void o()
	{
		k.SetActive(true);
		m = 2;
		MoveM.MoveS = 0f;
		show();

	}
	public void J()
	{
		k.SetActive(true);
		MoveM.MoveS = 0f;
		show();

	}

	public void show()
	{
		if (m == 1)
		{
			this.tu1.gameObject.SetActive(true);
			this.tu2.gameObject.SetActive(false);
			this.tu3.gameObject.SetActive(false);
		}
		else if (m == 2)
		{
			this.tu1.gameObject.SetActive(false);
			this.tu2.gameObject.SetActive(true);
			this.tu3.gameObject.SetActive(false);
		}
		else if (m == 3)
		{
			this.tu1.gameObject.SetActive(false);
			this.tu3.gameObject.SetActive(true);
			this.tu2.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Polled every 0.01 s after the second click. Once any collision has set MoveM.IsP, J is
	/// scheduled 0.05 s later to stop the ball and show picture 3.
	/// </summary>
	public void Acc()
	{
		if (MoveM.IsP == true)
		{
			Invoke("J", 0.05f);
		}
	}

	public void clear()
	{
		this.tu1.gameObject.SetActive(false);
		this.tu2.gameObject.SetActive(false);
		this.tu3.gameObject.SetActive(false);
	}
	public void A(GameObject g)
	{
		GMusicZ._instanceGMU.showM(0);
		switch (m)
		{
			// Step 1: o runs 1 s later, moving m to 2, stopping the ball and showing picture 2.
			case 1:
				m++;
				MoveM.MoveS = 0.8f;
				m1 = false;
				k.SetActive(false);
				clear();
				Invoke("o", 1f);
				break;
			// Step 2: m becomes 3 before polling starts, so when J reopens the panel, show picks
			// picture 3.
			case 2:
				m++;
				clear();

				MoveM.MoveS = 0.8f;
				k.SetActive(false);
				InvokeRepeating("Acc", 0f, 0.01f);


				break;
			// Step 3: saving happens before DestroyImmediate; destroying the object also ends the
			// X and Acc repeats.
			case 3:
				XmlHeroU._instanceXmlHeroU.xChange();

				MoveM.MoveS = 0.8f;
				MoveM._instanceMoveM.IsInv = false;
				GameObject.DestroyImmediate(this.gameObject);
				break;
		}
	}


}
