/*
 * Works the same 78-segment bar as AccD, fed four steps per AddAcc and spent one per 0.1 s tick.
 * When it fills outside a boost, it only clears itself and never starts MoveM's boost.
 */
using System.Collections.Generic;
using UnityEngine;

public class AccD2 : MonoBehaviour
{

	public static AccD2 _instanceAcc2U;//单例化

	//追踪器
	public int num;

	//缓冲区
	public int Z_Num;

	//list
	public List<GameObject> arrAcc = new List<GameObject>();


	public int e = 1;


	void Awake()
	{
		_instanceAcc2U = this;//单例化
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
			if (num > 77 && MoveM._instanceMoveM.IsInv == false)
			{


				DelAcc();
				return;
			}
			else if (num < 78)
			{
				arrAcc[num].SetActive(true);
				num++;

				// Checking again right after lighting lets the bar empty on the same tick the 78th
				// segment appears, instead of waiting for the next banked step.
				if (num > 77 && MoveM._instanceMoveM.IsInv == false)
				{

					DelAcc();
					return;
				}
			}
			Z_Num--;

		}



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
