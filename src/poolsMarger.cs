/*
 * Registers each pool in a shared list, then has it preload its objects.
 */
using System.Collections.Generic;
using UnityEngine;

//对象池管理器: 登记每个池,并预加载它的对象
public static class poolsMarger {
	public static List<pools> poolsArr = new List<pools>();

	public static void Add(pools p)
	{
		poolsArr.Add(p);
		p.PerfabLoadG();
	}
}
