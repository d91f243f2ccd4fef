/*
 * Manages a list of opop pools: PerfabLoadG fills each with IvperfetNum inactive copies parented
 * under that pool, getG issues an object from the pool whose perfabG matches the prefab, and DelG
 * returns an object to whichever pool lists it as active.
 */
using System.Collections.Generic;
using UnityEngine;

//对象池管理器
public class pools : MonoBehaviour {
	public List<opop> poolArr = new List<opop>();

	//单例池
	void Awake()
	{
		poolsMarger.Add(this);
	}

	//加载预设
	public void PerfabLoadG()
	{
		for(int i = 0; i < poolArr.Count; i++)
		{
			opop pool = poolArr[i];
			for(int j = 0; j < pool.IvperfetNum; j++)
			{
				GameObject G = pool.PerfetLoad(pool.perfabG , gameObject.transform.position , Quaternion.identity);
				G.transform.parent = pool.transform;
			}
		}
	}


	//拿取对象
	public GameObject getG(GameObject perfab , Vector3 v , Quaternion rotation)
	{
		GameObject g = null;
		for(int i = 0; i < poolArr.Count; i++)
		{
			opop pool = poolArr[i];
			// If no pool holds this prefab, g stays null and null is returned.
			if(perfab == pool.perfabG)
			{
				g = pool.InActive(gameObject.transform.position , rotation);
				g.transform.parent = pool.transform;
			}
		}

		return g;
	}
	//取消对象
	public void DelG(GameObject g)
	{
		for(int i = 0; i < poolArr.Count; i++)
		{
			opop pool = poolArr[i];
			// Only a pool that issued g can take it back; an object in no active list is left as
			// it is.
			if(pool.InActiveGArr.Contains(g))
			{
				pool.UnInActive(g);
			}
		}
	}
}
