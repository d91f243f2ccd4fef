/*
 * Drives a bar of 78 child segments named A1 to A78. Each AddAcc call banks four steps in Z_Num,
 * and a repeating 0.1 s tick S spends one banked step to light the next segment. Once the bar is
 * full and no boost is running, S clears the bar and starts MoveM's boost.
 */
using System.Collections.Generic;
using UnityEngine;

public class AccD : MonoBehaviour
{

	public static AccD _instanceAccU;//单例化

	//追踪器
	public int num;

	//缓冲区
	public int Z_Num;

	//list
	public List<GameObject> arrAcc = new List<GameObject>();


	public int e = 1;


	void Awake()
	{
		_instanceAccU = this;//单例化
		AddArr();


		InvokeRepeating("S", 0f, 0.1f);




	}

	public void AddArr()
	{
		for (int i = 0; i < 78; i++)
		{
			arrAcc.Add(this.gameObject.transform.Find("A" + (i + 1)).gameObject);
		}
	}

	public void AddAcc()
	{

		Z_Num += 4;


	}
	//激活
	public void S()
	{

		if (Z_Num > 0)
		{
			// num passes 77 only after all 78 segments are lit. While a boost is running (IsInv),
			// a full bar lights nothing but still uses up a banked step on each tick.
			if (num > 77 && MoveM._instanceMoveM.IsInv == false)
			{
				DelAcc();
				// Order matters: DelAcc zeroes Z_Num first, so any steps banked before the boost
				// are dropped.
				StartAcc();
				return;
			}
			else if (num < 78)
			{
				arrAcc[num].SetActive(true);
				num++;
			}
			Z_Num--;
		}



	}

	public void StartAcc()
	{

		MoveM._instanceMoveM.Acc();
	}


	//归位
	public void DelAcc()
	{
		num = 0;
		e = 1;
		Z_Num = 0;
		for (int i = 0; i < arrAcc.Count; i++)
		{
			arrAcc[i].SetActive(false);
		}
	}
}
