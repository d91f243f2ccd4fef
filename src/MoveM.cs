/*
 * Drives the ball. The repeating tick M moves it up by the static speed MoveS, and each time it
 * crosses a 1300-unit mark BGMoveM rolls a background forward. A touch or the A key slides the
 * ball between x = -300 and 300, which flips its colour. Hitting a Red or Black block of the
 * matching colour scores a point and feeds both AccD bars; a wrong-colour hit outside a boost ends
 * the run. J raises the speed in steps, AccInv runs a timed boost, and K resets the state for a
 * replay.
 */
using System;
using UnityEngine;

public class MoveM : MonoBehaviour
{

	public static MoveM _instanceMoveM;//单例化

	/// <summary>
	/// Static so Yin_D and Yin_D2 can freeze it at 0 and restore it to 0.8. Awake resets it because
	/// static values survive a scene reload.
	/// </summary>
	public static float MoveS = 0.8f;







	/// <summary>
	/// Set to 1 after sliding right (sprite R) and 0 after sliding left (sprite L); OnTriggerEnter
	/// treats Red as safe for 1 and Black as safe for 0.
	/// </summary>
	public int color;
	public int move_Num = 0;

	/// <summary>
	/// Index of the next background mark: the next roll happens once y exceeds 1300 * bg_Num.
	/// </summary>
	public int bg_Num = 1;



	public float num1 = 0;
	public float num2 = 0;

	/// <summary>
	/// Goes false when the run ends, which stops movement, input, speed-ups and the distance score.
	/// </summary>
	public bool ISLR = true;


	public int e = 1;

	public GameObject uiRoot;

	/// <summary>
	/// ZS * e is how far move_Num, counted once per second, must climb before the next speed step.
	/// </summary>
	public int ZS = 3;

	public Material RRR;

	public Material lll;

	public GameObject ulF;

	public GameObject ulJ;

	/// <summary>
	/// True during a boost. Yin_D also sets it while its prefab is shown, and Yin_D2 clears it,
	/// which blocks speed-ups and boosts in between.
	/// </summary>
	public bool IsInv = false;

	public int Inv_Num = 0;

	public TrailRenderer trail;

	/// <summary>
	/// Static flag set on any collision and never cleared here; Yin_D2 polls it.
	/// </summary>
	public static bool IsP = false;

	void Awake()
	{
		MoveS = 0.8f;
		_instanceMoveM = this;//单例化
	}

	// Use this for initialization
	void Start()
	{
		InvokeRepeating("M", 0.1f, 0.001f);
		this.gameObject.GetComponent<Renderer>().sortingOrder = 10;
		uiRoot = GameObject.Find("Camera");
		InvokeRepeating("J", 0f, 1f);

		ulF = GameObject.Find("num_F");
		ulJ = GameObject.Find("num_J");

		InvokeRepeating("JJ", 0f, 0.1f);

		trail = this.gameObject.GetComponent<TrailRenderer>();

	}



	/// <summary>
	/// Runs once a second. With ZS 3 and e 1, the first step comes on the fourth call (4 &gt; 3),
	/// raising MoveS to 0.9 and e to 2; the next comes when move_Num reaches 7.
	/// </summary>
	public void J()
	{

		if (ISLR && IsInv == false)
		{
			move_Num++;
			if (move_Num > ZS * e)
			{

				if (MoveS < 1.1f)
				{
					MoveS += 0.1f;
					e++;
				}
				else if (Mathf.Abs(MoveS - 1.1f) < 0.05f)
				{
					MoveS += 0.1f;
					e = 1;
					ZS = 6;
					move_Num = 0;
				}
				else if (Mathf.Abs(MoveS - 1.3f) < 0.05f)
				{
					move_Num = 0;
					ZS = 30;
					e = 1;
					MoveS += 0.05f;
				}

				else if (MoveS < 2)
				{


					MoveS += 0.05f;
					e++;

				}


			}
		}
	}
	public void JJ()
	{
		// Convert.ToInt32 rounds to the nearest integer, so speeds 0.8 to 1.4 add 10 points per
		// 0.1 s, 1.5 to 2 add 20, and boost speed 4 adds 40.
		if (ISLR == true)
			num_J._instanceNumJ.addJ(Convert.ToInt32(MoveS) * 10);
	}

	/// <summary>
	/// Prepares a replay: it empties both bars, restores the starting speed and step counters,
	/// clears both scores, and shows the score displays again.
	/// </summary>
	public void K(GameObject g)
	{

		AccD._instanceAccU.DelAcc();
		AccD2._instanceAcc2U.DelAcc();
		MoveS = 0.8f;
		ISLR = true;
		ZS = 3;
		move_Num = 0;
		num_J._instanceNumJ.clearJ();
		e = 1;
		ulJ.SetActive(true);
		ulF.SetActive(true);
		Num_F._instanceUl.S();
	}



	// Update is called once per frame
	public void Update()
	{
		// The button sound plays on every frame a single touch is held. A slide starts only when a
		// touch begins within 20 units of an end; touches during a slide do nothing because the
		// ball is between the ends.
		if (Input.touchCount == 1)
		{

			if (ISLR == true)
			{
				GMusicZ._instanceGMU.showM(0);
				if (Input.touches[0].phase == TouchPhase.Began)
				{
					if (Mathf.Abs(this.gameObject.transform.localPosition.x + 300) < 20)
					{
						InvokeRepeating("F", 0f, 0.01f);
					}
					else if (Mathf.Abs(this.gameObject.transform.localPosition.x - 300) < 20)
					{
						InvokeRepeating("B", 0f, 0.01f);
					}
				}
			}
		}

		if (Input.GetKeyDown(KeyCode.A))
		{
			if (ISLR == true)
			{
				GMusicZ._instanceGMU.showM(0);
				if (Mathf.Abs(this.gameObject.transform.localPosition.x + 300) < 20)
				{
					InvokeRepeating("F", 0f, 0.01f);
				}
				else if (Mathf.Abs(this.gameObject.transform.localPosition.x - 300) < 20)
				{
					InvokeRepeating("B", 0f, 0.01f);
				}
			}
		}



		// D starts a boost from the keyboard.
		if (Input.GetKeyDown(KeyCode.D))
		{
			if (ISLR == true)
			{
				Acc();
			}
		}

	}

	public void M()
	{
		if (ISLR == true)
		{
			this.gameObject.transform.localPosition += new Vector3(0, MoveS, 0);
			//每过 1300 抬起身后的背景
			if (this.gameObject.transform.localPosition.y > 1300 * bg_Num)
			{
				// For example, bg_Num 1 recycles bg1 once y passes 1300, and bg_Num 2 recycles bg2
				// past 2600.
				BGMoveM._instanceBGU.B_move(bg_Num);
				bg_Num++;
			}
		}


	}

	/// <summary>
	/// Each tick moves 40 units right, and the 15th tick (num1 &gt; 14) stops the slide, so the
	/// ball covers 600 units from -300 to 300. Sprite, trail and colour switch at the seventh tick,
	/// near the middle.
	/// </summary>
	public void F()
	{
		num1++;


		this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x + 40, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
		if (num1 == 7)
		{
			this.gameObject.GetComponent<UISprite>().spriteName = "R";
			this.gameObject.GetComponent<TrailRenderer>().material = RRR;

			color = 1;
		}

		if (num1 > 14)
		{
			CancelInvoke("F");
			num1 = 0;
		}
	}



	/// <summary>
	/// Mirror of F: 15 ticks of 40 units move the ball from 300 to -300, turning it to sprite L and
	/// colour 0 at the seventh tick.
	/// </summary>
	public void B()
	{
		num2++;

		this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x - 40, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
		if (num2 == 7)
		{
			this.gameObject.GetComponent<UISprite>().spriteName = "L";
			this.gameObject.GetComponent<TrailRenderer>().material = lll;


			color = 0;
		}

		if (num2 > 14)
		{
			CancelInvoke("B");
			num2 = 0;
		}

	}

	public void Acc()
	{
		// A boost already running (IsInv) is not started again
		if (IsInv == true)
			return;
		GMusicZ._instanceGMU.showM(2);
		InvokeRepeating("AccInv", 0f, 1);
	}

	/// <summary>
	/// Traced per one-second call: call 1 saves the speed in Moves_Q and sets it to 4. Calls 2 and
	/// 3 change nothing because IsInv is already true. Call 4 restores the saved speed and the
	/// normal trail. Call 5 clears IsInv, stops the sound and cancels itself.
	/// </summary>
	public void AccInv()
	{
		Inv_Num++;

		if (Inv_Num == 4)
		{
			MoveS = Moves_Q;
			trail.time = 0.25f;
			trail.widthMultiplier = 0.1f;
		}
		if (Inv_Num == 5)
		{
			Inv_Num = 0;
			IsInv = false;
			GMusicZ._instanceGMU.showM(3);
			CancelInvoke("AccInv");
		}
		else if (IsInv == false)
		{
			IsInv = true;
			Moves_Q = MoveS;
			MoveS = 4;
			trail.time = 0.1f;
			trail.widthMultiplier = 0.13f;


		}


	}

	/// <summary>
	/// Speed saved at the start of a boost and restored on its fourth call.
	/// </summary>
	public float Moves_Q = 0.8f;
	/// <summary>
	/// Any trigger plays the collision sound and sets IsP.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		GMusicZ._instanceGMU.showM(1);
		IsP = true;
		// Tags other than Red and Black get only the sound and IsP. A safe hit adds a point, banks
		// four steps in each bar and makes the block fall.
		if (other.gameObject.tag == "Red")
		{

			if (color == 1)
			{

				Num_F._instanceUl.AddF();
				AccD._instanceAccU.AddAcc();
				AccD2._instanceAcc2U.AddAcc();
				other.gameObject.GetComponent<RedB>().D();


			}
			else if (IsInv == true)
			{
				other.gameObject.GetComponent<RedB>().D();
			}
			else
			{
				// Ends the run: spawns the mainUI panel under the Camera, calls G on both score
				// displays, and stops the ball and the distance score.
				GameObject prefab = Resources.Load("mainUI") as GameObject;
				GameObject clone = GameObject.Instantiate(prefab);
				clone.transform.parent = uiRoot.transform;
				clone.transform.localScale = new Vector3(1, 1, 1);
				clone.transform.localPosition = new Vector3(0, 80, 0);



				Num_F._instanceUl.G();
				num_J._instanceNumJ.G();

				ISLR = false;

				MoveS = 0f;
				ulJ.SetActive(false);
				ulF.SetActive(false);







			}


		}
		else if (other.gameObject.tag == "Black")
		{

			if (color == 0)
			{

				Num_F._instanceUl.AddF();
				AccD._instanceAccU.AddAcc();
				AccD2._instanceAcc2U.AddAcc();
				other.gameObject.GetComponent<BlackB>().D();


			}
			else if (IsInv == true)
			{
				other.gameObject.GetComponent<BlackB>().D();
			}
			else
			{
				GameObject prefab = Resources.Load("mainUI") as GameObject;
				GameObject clone = GameObject.Instantiate(prefab);
				clone.transform.parent = uiRoot.transform;
				clone.transform.localScale = new Vector3(1, 1, 1);
				clone.transform.localPosition = new Vector3(0, 80, 0);



				Num_F._instanceUl.G();
				num_J._instanceNumJ.G();

				ISLR = false;

				MoveS = 0f;
				ulJ.SetActive(false);
				ulF.SetActive(false);
			}

		}

	}







}
