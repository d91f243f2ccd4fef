/*
 * Keeps a running score j and mirrors it onto six digit sprites found as children 1 to 6. addJ
 * adds and redraws, G copies the score into mainFen.J, and clearJ zeroes it and resets the display
 * to blanks with a trailing 0.
 */
using UnityEngine;

public class num_J : MonoBehaviour {

	public static num_J _instanceNumJ;

	public int j;
	public UISprite ul1;
	public UISprite ul2;
	public UISprite ul3;
	public UISprite ul4;
	public UISprite ul5;
	public UISprite ul6;

	public int temp;
	void Awake()
	{
		_instanceNumJ = this;

		ul1 = gameObject.transform.Find ("1").gameObject.GetComponent<UISprite> ();
		ul2 = gameObject.transform.Find ("2").gameObject.GetComponent<UISprite> ();
		ul3 = gameObject.transform.Find ("3").gameObject.GetComponent<UISprite> ();
		ul4 = gameObject.transform.Find ("4").gameObject.GetComponent<UISprite> ();
		ul5 = gameObject.transform.Find ("5").gameObject.GetComponent<UISprite> ();
		ul6 = gameObject.transform.Find ("6").gameObject.GetComponent<UISprite> ();
		clearJ ();

	}
	//添加分数
	public void addJ(int num)
	{
		// show writes only the digits j has; while j grows its digit count never shrinks, so no
		// slot needs clearing.
		j += num;

		show (j);
	}
	//游戏结算
	public void G()
	{
		mainFen.J = j;
	}
	public void clearJ()
	{
		j = 0;
		ul1.spriteName = " ";
		ul2.spriteName = " ";
		ul3.spriteName = " ";
		ul4.spriteName = " ";
		ul5.spriteName = " ";
		ul6.spriteName = "0";
	}

	public void show(int n)
	{
		int place = 6;

		// Unlike mainFen, these sprite names carry no "s" suffix; j = 58 sets slot 6 to 8 and slot
		// 5 to 5.
		while (n > 0) {
			temp = n % 10;
			if (place == 1) {

				ul1.spriteName = temp.ToString();

			}
			else if (place == 2) {

				ul2.spriteName = temp.ToString();
			}
			else if (place == 3) {

				ul3.spriteName = temp.ToString();
			}
			else if (place == 4) {

				ul4.spriteName = temp.ToString();
			}
			else if (place == 5) {

				ul5.spriteName = temp.ToString();
			}
			else if (place == 6) {

				ul6.spriteName = temp.ToString();
			}
			n /= 10;
			place--;
		}
	}
}
