/*
 * Shows two stored numbers when this UI starts, F on four digit sprites and J on six, and wires
 * the Start and Back buttons. F and J are static, so values set elsewhere, such as by num_J.G,
 * survive scene loads. K first resets every slot to blank with a trailing 0, then digits are
 * written right to left with an "s" suffix. Back loads scene 1; Start passes the clicked object to
 * MoveM and destroys this UI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainFen : MonoBehaviour {
	public static int F;
	public static  int J;

	/// <summary>
	/// Holds only the current digit during showF and showJ.
	/// </summary>
	public int temp;

//数字显示
	public UISprite ulF1;
	public UISprite ulF2;
	public UISprite ulF3;
	public UISprite ulF4;

	public UISprite ulJ1;
	public UISprite ulJ2;
	public UISprite ulJ3;
	public UISprite ulJ4;
	public UISprite ulJ5;
	public UISprite ulJ6;
	// Use this for initialization
	void Start () {
		//注册开始键

		UIEventListener.Get (transform.Find ("Start").gameObject).onClick = StartG;
		UIEventListener.Get (transform.Find ("Back").gameObject).onClick = BackG;

		//数字显示初始化

		ulF1 = gameObject.transform.Find ("ul").Find ("1").gameObject.GetComponent<UISprite> ();
		ulF2 = gameObject.transform.Find ("ul").Find ("2").gameObject.GetComponent<UISprite> ();
		ulF3 = gameObject.transform.Find ("ul").Find ("3").gameObject.GetComponent<UISprite> ();
		ulF4 = gameObject.transform.Find ("ul").Find ("4").gameObject.GetComponent<UISprite> ();

		ulJ1 = gameObject.transform.Find ("ul_J").Find ("1").gameObject.GetComponent<UISprite> ();
		ulJ2 = gameObject.transform.Find ("ul_J").Find ("2").gameObject.GetComponent<UISprite> ();
		ulJ3 = gameObject.transform.Find ("ul_J").Find ("3").gameObject.GetComponent<UISprite> ();
		ulJ4 = gameObject.transform.Find ("ul_J").Find ("4").gameObject.GetComponent<UISprite> ();
		ulJ5 = gameObject.transform.Find ("ul_J").Find ("5").gameObject.GetComponent<UISprite> ();
		ulJ6 = gameObject.transform.Find ("ul_J").Find ("6").gameObject.GetComponent<UISprite> ();

		// K must run before showF and showJ: they overwrite only the digits a number has, so other
		// slots keep K's blanks.
		K ();



		showF (F);
		showJ (J);

	}

	//清空数字
	public void K()
	{
		// A value of 0 never enters the show loops, so the trailing 0 set here is what displays
		// zero.
		ulF1.spriteName = " ";
		ulF2.spriteName = " ";
		ulF3.spriteName = " ";
		ulF4.spriteName = "0";

		ulJ1.spriteName = " ";
		ulJ2.spriteName = " ";
		ulJ3.spriteName = " ";
		ulJ4.spriteName = " ";
		ulJ5.spriteName = " ";
		ulJ6.spriteName = "0";
	}

	//返回登录界面
	public void BackG(GameObject g)
	{
		SceneManager.LoadScene (1);
	}

	//重新开始
	public void StartG(GameObject g)
	{
		// DestroyImmediate removes this UI at once rather than at the end of the frame.
		MoveM._instanceMoveM.K (g);
		DestroyImmediate (gameObject);
	}

	public void showJ(int n)
	{
		// place starts at the rightmost slot; each pass writes the lowest remaining digit there
		// and moves left. For J = 407: 7 goes to slot 6, 0 to slot 5, 4 to slot 4.
		int place = 6;

		// Digits past six find no slot once place drops below 1, and a negative n shows nothing.
		while (n > 0) {
			temp = n % 10;

			if (place == 1) {

				ulJ1.spriteName = temp.ToString()+"s";

			}
			else if (place == 2) {

				ulJ2.spriteName = temp.ToString()+"s";
			}
			else if (place == 3) {

				ulJ3.spriteName = temp.ToString()+"s";
			}
			else if (place == 4) {

				ulJ4.spriteName = temp.ToString()+"s";
			}
			else if (place == 5) {

				ulJ5.spriteName = temp.ToString()+"s";
			}
			else if (place == 6) {

				ulJ6.spriteName = temp.ToString()+"s";
			}
			n /= 10;
			place--;
		}
	}

	public void showF(int n)
	{
		// Same scheme on four slots: F = 52 writes 2s to slot 4 and 5s to slot 3, and values of
		// 10000 or more lose their leading digits.
		int place = 4;

		while (n > 0) {
			temp = n % 10;
			if (place == 1) {

				ulF1.spriteName = temp.ToString()+"s";

			}
			else if (place == 2) {

				ulF2.spriteName = temp.ToString()+"s";
			}
			else if (place == 3) {

				ulF3.spriteName = temp.ToString()+"s";
			}
			else if (place == 4) {

				ulF4.spriteName = temp.ToString()+"s";
			}
			n /= 10;
			place--;
		}
	}
}
