/*
 * Pools copies of one prefab: PerfetLoad pre-creates inactive copies into UnActiveGArr, InActive
 * hands one out, reusing the oldest spare or instantiating perfabG, and UnInActive takes it back.
 * Every pooled object needs a child named bbz, which is switched off when an object is created,
 * issued or returned.
 */
using System.Collections.Generic;
using UnityEngine;

//单个对象池
public class opop : MonoBehaviour {

	public GameObject perfabG;

	//预设对象数量
	public int IvperfetNum;
	//激活列表
	public List<GameObject> InActiveGArr= new List<GameObject>();
	//取消激活列表
	public List<GameObject> UnActiveGArr= new List<GameObject>();

	//加载预设
	public GameObject PerfetLoad(GameObject perfab, Vector3 v, Quaternion rotation)
	{
		GameObject G = null;

		if(perfab)
		{
			G = GameObject.Instantiate(perfab , gameObject.transform.position , rotation);
			//初始化不激活
			G.SetActive(false);
			G.transform.Find("bbz").gameObject.SetActive (false);

			//压入列表
			UnActiveGArr.Add(G);
		}

		//返回预设物体
		return G;
	}

	//激活对象
	public GameObject InActive(Vector3 v, Quaternion rotation)
	{
		//返回激活的
		GameObject g=null;

		// Taking index 0 hands out spares in the order they were returned.
		if(UnActiveGArr.Count != 0)
		{
			g = UnActiveGArr[0];

			//从不激活列表
			UnActiveGArr.RemoveAt(0);
		}
		else {
			g = GameObject.Instantiate(perfabG , gameObject.transform.position , rotation);
		}
		// Reused or new, the object is moved to this pool's position with the given rotation.
		g.transform.position = gameObject.transform.position;
		g.transform.rotation = rotation;

		if (g.transform.Find ("bbz").gameObject.activeSelf) {
			g.transform.Find ("bbz").gameObject.SetActive (false);
		}


		//压入激活列表
		InActiveGArr.Add(g);
		g.SetActive(true);

		return g;
	}

	//取消对象激活
	public void UnInActive(GameObject g)
	{
		g.transform.Find ("bbz").gameObject.SetActive (false);
		//压入不激活列表
		UnActiveGArr.Add(g);
		//从激活列表中移除
		InActiveGArr.Remove (g);
		g.SetActive(false);
	}

}
