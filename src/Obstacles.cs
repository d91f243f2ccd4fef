/*
 * Spawns red and black obstacle prefabs loaded from Resources under a given background transform,
 * records each in that background's list, and drops a new one if it sits too close in height to an
 * earlier one. In GetP, once a side's flag is set, a later draw of that side keeps it only when
 * RanRB returns 1; otherwise the piece moves to the other side and the flags swap. GetP1 places
 * pieces where the random draw says, with no flags. DelG destroys every obstacle recorded for a
 * background.
 */
using System.Collections.Generic;
using UnityEngine;

//障碍物脚本
public class Obstacles : MonoBehaviour {

	public static Obstacles _instanceObsU;

	//生成组件
	public GameObject redP;
	public GameObject blackP;

	//--------------------------------
	//左预设物
	public GameObject redPL;
	public GameObject blackPR;
	//--------------------------------

	public bool IsR;
	public bool IsRL;
	public bool IsB;
	public bool IsBR;

	/// <summary>
	/// These four flags play for black pieces the role IsR and IsRL play for red ones.
	/// </summary>
	public bool IsR1;
	public bool IsRL1;
	public bool IsB1;
	public bool IsBR1;


	/// <summary>
	/// One list per background name; GetP, GetP1 and J add and remove here, and DelG empties the
	/// matching one.
	/// </summary>
	public List<GameObject> arrBg1 = new List<GameObject>();
	public List<GameObject> arrBg2 = new List<GameObject>();
	public List<GameObject> arrBg3 = new List<GameObject>();

	//红色概率
	public int T = 35;
	/// <summary>
	/// Minimum vertical gap J requires between two listed obstacles; a closer new piece is removed.
	/// </summary>
	public int j_L = 250;

	void Awake()
	{
		_instanceObsU = this;
		redP = Resources.Load("Red") as GameObject;
		redPL= Resources.Load("RedL") as GameObject;

		blackP = Resources.Load("Black") as GameObject;
		blackPR= Resources.Load("BlackR") as GameObject;
	}

	//获取障碍物
	public void GetP(Transform s,int _Rnum,int _Bnum)
	{
		// Red pieces first: LR gives x = 300 for 60 of its 99 possible values, else -300.
		for (int i = 0; i < _Rnum; i++)
		{
			int x = LR();
			GameObject P=null;
			//只有随机数为300，才能是深色
			//只有红在右是，红边才会有概率变为左红
			if (x == 300)
			{
				//前一个为右
				if (IsR)
				{
					// With T = 35, RanRB returns 1 for 35 of 99 values, so a repeated x = 300 draw
					// stays there about 35% of the time and otherwise becomes x = -300 with the
					// left prefab.
					if (RanRB() == 1)
					{
						P = Instantiate(redP);
						IsR = true;
					}
					else {
						P = Instantiate(redPL);
						x = -300;
						IsRL = true;
						IsR = false;
					}
				}
				else {
					P = Instantiate(redP);
					IsR = true;
				}


			}
			else {

				if (IsRL)
				{
					if (RanRB() == 1)
					{
						P = Instantiate(redPL);
						IsRL = true;
					}
					else {
						P = Instantiate(redP);
						x = 300;
						IsR = true;
						IsRL = false;
					}
				}
				//左边一定可以是深色
				else {
					P = Instantiate(redPL);
					IsRL = true;
				}

			}

			// Setting transform.parent keeps the world transform, so local position and scale are
			// set afterwards to place the piece in the background's space at unit scale; a parent
			// not named bg1, bg2 or bg3 leaves it out of every list, unseen by J and DelG.
			P.transform.parent = s;
			P.transform.localPosition = new Vector3(x, R(), 0f);
			P.transform.localScale = new Vector3(1f,1f,1f);

			//成员列表
			if (s.name == "bg1")
			{
				arrBg1.Add(P);
				//比对删除重叠障碍
				J("bg1", arrBg1, P);

			}
			else if (s.name == "bg2")
			{
				arrBg2.Add(P);
				J("bg2", arrBg2, P);

			}
			else if (s.name == "bg3")
			{
				arrBg3.Add(P);
				J("bg3", arrBg3, P);
			}
		}

		// Black pieces mirror the red rules, but RL gives x = 300 for only 40 of 99 values, and x
		// = 300 uses blackPR while x = -300 uses blackP.
		for (int i = 0; i < _Bnum; i++)
		{
			int x = RL();
			GameObject P = null;
			if (x == 300)
			{
				
				if (IsR1)
				{
					
					if (RanRB() == 1)
					{
						P = Instantiate(blackPR);
						IsR1 = true;
					}
					else {

						P = Instantiate(blackP);
						x = -300;
						IsRL1 = true;
						IsR1 = false;
					}
						
				}
				else {
					P = Instantiate(blackPR);
					IsR1 = true;
				}


			}
			else {
				if (IsRL1)
				{
					if (RanRB() == 1)
					{
						P = Instantiate(blackP);
						IsRL1 = true;
					}
					else {
						P = Instantiate(blackPR);
						x = 300;
						IsR1 = true;
						IsRL1 = false;
					}
				}
				else {
					P = Instantiate(blackP);
					IsRL1 = true;
				}

			}

			P.transform.parent = s;
			P.transform.localPosition = new Vector3(x, R(), 0f);
			P.transform.localScale = new Vector3(1f, 1f, 1f);

			//成员列表
			if (s.name == "bg1")
			{
				arrBg1.Add(P);
				//比对删除重叠障碍
				J("bg1", arrBg1, P);

			}
			else if (s.name == "bg2")
			{
				arrBg2.Add(P);
				J("bg2", arrBg2, P);

			}
			else if (s.name == "bg3")
			{
				arrBg3.Add(P);
				J("bg3", arrBg3, P);
			}
		}
	}
	//-----------------------------------
	public void GetP1(Transform s,int _Rnum, int _Bnum)
	{
		Debug.Log("p1");

		// No side flags are read or set here; each piece goes where LR or RL puts it.
		for (int i = 0; i < _Rnum; i++)
		{
			int x = LR();
			GameObject P = null;

			if (x == 300)
			{
				P = Instantiate(redP);

			}
			else {
				P = Instantiate(redPL);
			}

			P.transform.parent = s;
			P.transform.localPosition = new Vector3(x, R(), 0f);
			P.transform.localScale = new Vector3(1f,1f,1f);

			//成员列表
			if (s.name == "bg1")
			{
				arrBg1.Add(P);
				//比对删除重叠障碍
				J("bg1", arrBg1, P);

			}
			else if (s.name == "bg2")
			{
				arrBg2.Add(P);
				J("bg2", arrBg2, P);

			}
			else if (s.name == "bg3")
			{
				arrBg3.Add(P);
				J("bg3", arrBg3, P);
			}
		}

		for (int i = 0; i < _Bnum; i++)
		{
			int x = RL();
			GameObject P = null;
			if (x == 300)
			{

				P = Instantiate(blackPR);

			}
			else {

				P = Instantiate(blackP);

			}

			P.transform.parent = s;
			P.transform.localPosition = new Vector3(x, R(), 0f);
			P.transform.localScale = new Vector3(1f, 1f, 1f);

			//成员列表
			if (s.name == "bg1")
			{
				arrBg1.Add(P);
				//比对删除重叠障碍
				J("bg1", arrBg1, P);

			}
			else if (s.name == "bg2")
			{
				arrBg2.Add(P);
				J("bg2", arrBg2, P);

			}
			else if (s.name == "bg3")
			{
				arrBg3.Add(P);
				J("bg3", arrBg3, P);
			}
		}
	}
	//-----------------------------------
	//比对障碍,该下不能重叠
	public void J(string s,List<GameObject> arr,GameObject obj)
	{
		// With one element the list holds only obj itself, so there is nothing to compare.
		if (arr.Count > 1) {

			// Count - 1 leaves out the last entry, which is obj just added by the caller.
			for (int i = 0; i < arr.Count - 1; i++) {
			
				// x is always 300 or -300 here, so absolute values always match and every earlier
				// piece is checked by height.
				if (Mathf.Abs(obj.transform.localPosition.x) == Mathf.Abs(arr [i].transform.localPosition.x)) {
				
					// Example: earlier y = 100, new y = 300 gives 200 < 250, so the new piece is
					// destroyed and unlisted; new y = 400 gives 300 and it stays.
					if (Mathf.Abs(obj.transform.localPosition.y - arr [i].transform.localPosition.y) < j_L) {
						Destroy(obj);
						arr.Remove (obj);
					}
				}
			}
		}

	}

	//销毁Gameobject
	public void DelG(Transform s)
	{
		if(s.name == "bg1")
		{
			// Counting down lets RemoveAt(i - 1) drop the last item each pass without shifting
			// items still to visit.
			for (int i = arrBg1.Count; i > 0; i--) {
				Destroy(arrBg1[i - 1]);
				arrBg1.RemoveAt (i - 1);
			}
		}
		else if(s.name == "bg2")
		{
			for (int i = arrBg2.Count; i > 0; i--) {
				Destroy(arrBg2[i - 1]);
				arrBg2.RemoveAt (i - 1);
			}
		}
		else if(s.name == "bg3")
		{
			for (int i = arrBg3.Count; i > 0; i--) {
				Destroy(arrBg3[i - 1]);
				arrBg3.RemoveAt (i - 1);
			}
		}
	}
	
	//随机数返回器
	public int R()
	{
		// Integer Random.Range excludes the upper bound, so y runs from -550 to 549.
		return Random.Range(-550, 550);
	}
	public int LR()
	{
		if (Random.Range(0, 99) < 60) {
		
			return 300;
		} else {
			return -300;
		}
	}
	public int RL()
	{
		if (Random.Range(0, 99) < 40) {

			return 300;
		} else {
			return -300;
		}
	}
	public int RanRB()
	{
		if (Random.Range(0, 99) < T) {

			//真
			return 1;
		} else {
			return 0;
		}
	}
}
