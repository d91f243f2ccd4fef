/*
 * Finds the main UI and three backgrounds by child name in Start; clicking Start swaps its sprite
 * to S2 and begins DH's animation. B_move moves one background up 3900 units.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Mbg : MonoBehaviour {

	public static Mbg _instanceMbg;

	//界面
	public GameObject mainU;

	//背景
	public GameObject bg1;
	public GameObject bg2;
	public GameObject bg3;
	void Awake()
	{
		_instanceMbg = this;
	}
	// Use this for initialization
	void Start () {
		//界面
		mainU = transform.Find("MainU").gameObject;
		//背景
		bg1 = transform.Find("bg1").gameObject;
		bg2 = transform.Find("bg2").gameObject;
		bg3 = transform.Find("bg3").gameObject;
		//开始按钮触发
		UIEventListener.Get(mainU.transform.Find ("Start").gameObject).onClick=StartG;
	}

	//按钮委托
	public void StartG(GameObject g)
	{
		//替换游戏开始判断
		mainU.transform.Find ("Start").gameObject.GetComponent<UISprite> ().spriteName = "S2";
		mainU.transform.Find ("Start").gameObject.GetComponent<UIButton> ().normalSprite = "S2";
		DH._instanceDHM.StartDh ();
	}

	//背景循环
	public void B_move(int i)
	{
		// The background is picked by i modulo 3: i = 4 moves bg1, 5 moves bg2, 6 moves bg3; a
		// negative i not divisible by 3 moves none.
		if (i % 3 == 1) {
			bg1.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		} else if (i % 3 == 2) {
			bg2.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		} else if (i % 3 == 0) {
			bg3.transform.localPosition += new Vector3 (0f, 3900f, 0f);
		}
	}

}
