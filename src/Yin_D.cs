/*
 * When the saved ID is 0, spawns the Yin_D prefab under this object and freezes the ball: MoveS
 * goes to 0 and IsInv to true, which also blocks speed-ups and boosts until Yin_D2 clears it.
 */
using UnityEngine;

public class Yin_D : MonoBehaviour
{
	void Start()
	{
		S();
	}

	public void S()
	{
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].ID == 0)
		{
			GameObject prefab = Resources.Load("Yin_D") as GameObject;
			GameObject clone = GameObject.Instantiate(prefab);
			clone.transform.parent = this.gameObject.transform;
			clone.transform.localPosition = new Vector3(0, 0, 0);
			clone.transform.localScale = new Vector3(1, 1, 1);
			MoveM.MoveS = 0f;
			MoveM._instanceMoveM.IsInv = true;
		}

	}
}
