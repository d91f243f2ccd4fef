/*
 * Recycles three background pieces, bg1 to bg3, stacked 1300 units apart. Each time MoveM's ball
 * passes another 1300-unit mark, B_move takes the piece it has left behind and asks Obstacles to
 * clear it. The piece is then lifted 3900 units, the height of all three pieces, to the front of
 * the stack, and Obstacles places new content on it.
 */
using UnityEngine;

public class BGMoveM : MonoBehaviour
{

	public static BGMoveM _instanceBGU;//单例化

	public GameObject bg1;

	public GameObject bg2;

	public GameObject bg3;







	public int MoveS = 8;



	void Awake()
	{
		_instanceBGU = this;


	}
	void Start()
	{
		bg1 = this.transform.Find("bg1").gameObject;
		bg2 = this.transform.Find("bg2").gameObject;
		bg3 = this.transform.Find("bg3").gameObject;
		D();



	}


	/// <summary>
	/// At start only bg2 and bg3 get obstacles; bg1 gets none until its first recycle.
	/// </summary>
	public void D()
	{


		Obstacles._instanceObsU.GetP(bg2.transform, 2, 4);
		Obstacles._instanceObsU.GetP(bg3.transform, 1, 3);

	}
	/// <summary>
	/// i is MoveM's bg_Num, which starts at 1, so pieces rotate bg1, bg2, bg3, bg1 and so on; for
	/// example i = 4 gives 4 % 3 == 1 and lifts bg1 again.
	/// </summary>
	public void B_move(int i)
	{
		if (i % 3 == 1)
		{
			Obstacles._instanceObsU.DelG(bg1.transform);
			bg1.transform.localPosition += new Vector3(0, 3900, 0);
			// Above speed 1.4 outside a boost, Obstacles' T is also set to 45 and j_L to 350. The
			// GetP arguments differ by piece and by speed.
			if (MoveM.MoveS > 1.4f && MoveM._instanceMoveM.IsInv == false)
			{


				Obstacles._instanceObsU.GetP(bg1.transform, 2, 3);
				Obstacles._instanceObsU.T = 45;
				Obstacles._instanceObsU.j_L = 350;
			}
			else {
				Obstacles._instanceObsU.GetP(bg1.transform, 2, 6);
			}
		}
		else if (i % 3 == 2)
		{
			Obstacles._instanceObsU.DelG(bg2.transform);
			bg2.transform.localPosition += new Vector3(0, 3900, 0);
			if (MoveM.MoveS > 1.4f && MoveM._instanceMoveM.IsInv == false)
			{
				Obstacles._instanceObsU.GetP(bg2.transform, 1, 6);
				Obstacles._instanceObsU.T = 45;
				Obstacles._instanceObsU.j_L = 350;
			}
			else {
				Obstacles._instanceObsU.GetP(bg2.transform, 1, 6);
			}

		}
		else if (i % 3 == 0)
		{
			Obstacles._instanceObsU.DelG(bg3.transform);
			bg3.transform.localPosition += new Vector3(0, 3900, 0);

			if (MoveM.MoveS > 1.4f && MoveM._instanceMoveM.IsInv == false)
			{
				Obstacles._instanceObsU.GetP(bg3.transform, 2, 4);
				Obstacles._instanceObsU.T = 45;
				Obstacles._instanceObsU.j_L = 350;
			}
			else {
				Obstacles._instanceObsU.GetP(bg3.transform, 2, 6);
			}

		}
	}
}
