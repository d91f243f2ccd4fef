/*
 * Counts blocks scored in the current run and draws the count on four digit sprites, ul1 to ul4,
 * with ul4 as the ones place. S clears the count and shows a single 0. AddF increments it and
 * redraws, and G copies it to mainFen.F.
 */
using UnityEngine;

public class Num_F : MonoBehaviour
{
	public static Num_F _instanceUl;//单例化
	/// <summary>
	/// Reset only by S, which runs in Awake and on each replay through MoveM.K.
	/// </summary>
	public int F;

	public UISprite ul1;

	public UISprite ul2;

	public UISprite ul3;

	public UISprite ul4;

	public int temp;

	public int m;

	public bool Iso = true;
	void Awake()
	{
		_instanceUl = this;//单例化
		ul1 = this.gameObject.transform.Find("1").gameObject.GetComponent<UISprite>();
		ul2 = this.gameObject.transform.Find("2").gameObject.GetComponent<UISprite>();
		ul3 = this.gameObject.transform.Find("3").gameObject.GetComponent<UISprite>();

		ul4 = this.gameObject.transform.Find("4").gameObject.GetComponent<UISprite>();

		S();
	}
	public void AddF()
	{
		F++;
		show(F);
	}



	public void G()
	{
		mainFen.F = F;
	}

	public void S()
	{
		F = 0;
		// Leading places get a space sprite name so they stay blank until show fills them; show
		// never blanks them again because the count only rises.
		ul1.spriteName = " ";
		ul2.spriteName = " ";
		ul3.spriteName = " ";
		ul4.spriteName = "0";
	}

	public void show(int n)
	{
		// Digits are written right to left: 305 sets ul4 5, ul3 0, ul2 3. Digits past
		// the fourth are dropped, and 0 changes nothing.
		int place = 4;
		while (n > 0)
		{
			temp = n % 10;
			if (place == 1)
			{
				ul1.spriteName = temp + "";
			}
			else if (place == 2)
			{
				ul2.spriteName = temp + "";
			}
			else if (place == 3)
			{
				ul3.spriteName = temp + "";
			}
			else if (place == 4)
			{
				ul4.spriteName = temp + "";
			}

			n /= 10;
			place--;
		}
	}




}
