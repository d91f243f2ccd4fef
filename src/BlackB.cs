/*
 * Handles a black block in the lane. MoveM calls D when the ball hits the block with the matching
 * colour or during a boost. D shifts and rotates the block's three sprites, then starts two
 * repeating calls: bz cycles child bbz through sprite names bb1 to bb3 every 0.1 s, and DL drops
 * the block 10 units every 0.01 s.
 */
using System.Collections.Generic;
using UnityEngine;

public class BlackB : MonoBehaviour
{

	public GameObject us1;
	public GameObject us2;
	public GameObject us3;

	public GameObject bb1;
	public int num = 0;
	public List<string> arrBz = new List<string>();
	// Use this for initialization
	void Start()
	{
		us1 = this.gameObject.transform.Find("Sprite").gameObject;
		us2 = this.gameObject.transform.Find("Sprite1").gameObject;
		us3 = this.gameObject.transform.Find("Sprite2").gameObject;



		bb1 = this.gameObject.transform.Find("bbz").gameObject;

		bzAdd();

	}

	/// <summary>
	/// bz uses these names in list order by index num, so the list must keep exactly three entries.
	/// </summary>
	public void bzAdd()
	{
		arrBz.Add("bb1");
		arrBz.Add("bb2");
		arrBz.Add("bb3");


	}


	public void D()
	{
		us1.gameObject.transform.Rotate(new Vector3(0, 0, 15));
		us2.gameObject.transform.localPosition += new Vector3(0, 45, 0);
		us3.gameObject.transform.Rotate(new Vector3(0, 0, 15));
		// Each D call adds its own pair of repeating calls, so a second D before CancelInvoke
		// would run bz and DL twice per interval.
		InvokeRepeating("bz", 0f, 0.1f);
		InvokeRepeating("DL", 0f, 0.01f);
	}

	public void bz()
	{

		bb1.gameObject.SetActive(true);
		bb1.GetComponent<UISprite>().spriteName = arrBz[num];
		num++;
		if (num > 2)
		{
			num = 0;
		}

	}

	public void DL()
	{

		this.gameObject.transform.localPosition -= new Vector3(0, 10, 0);
		// Below y = -600 the block is moved 1000 units sideways once, instead of being destroyed,
		// and its invokes stop.
		if (this.gameObject.transform.localPosition.y < -600)
		{
			bb1.gameObject.SetActive(false);
			this.gameObject.transform.localPosition += new Vector3(1000, 0, 0);
			CancelInvoke();

		}

	}

}
