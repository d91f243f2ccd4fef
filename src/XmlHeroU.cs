/*
 * Mirrors one record of three integers from an XML file: Awake reads it into arrXs, and xChange,
 * xBGChange and xYChange each reload the file, overwrite one value both in the XML and in
 * arrXs[0], and save. The file is dataPath + /XCoode, or persistentDataPath + /XCoode.xml on
 * Android. Each method expects a root Xs element whose first child holds the values as its first
 * three children, in order ID, Isp, Isy.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Xml;

public class XmlHeroU : MonoBehaviour {

	public static XmlHeroU _instanceXmlHeroU;

	//小怪脚本
	public class Xs
	{
		//章节
		public int ID;
		public int Isp;
		public int Isy;

		public Xs(int _id,int _isP,int _isY)
		{
			ID = _id;
			Isp = _isP;
			Isy = _isY;
		}
	};
	/// <summary>
	/// Stays empty if the file was missing at Awake, and the change methods index arrXs[0], so they
	/// need that read to have succeeded.
	/// </summary>
	public List<Xs> arrXs = new List<Xs>();

	void Awake()
	{
		_instanceXmlHeroU = this;
		XmlxRead ();

	}
	public void XmlxRead()
	{
		string _xmlPath = "/XCoode";

		string path = Application.dataPath + _xmlPath;
		//安卓路径不同
		if (Application.platform == RuntimePlatform.Android)//可读写 
		{
			// On Android the path gets an .xml suffix the other path lacks.
			path = Application.persistentDataPath + _xmlPath + ".xml";
		}

		//如果xml文件存在就读取里面的数据
		if (File.Exists (path)) {
			//声明一个xml类
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver set, external entities and DTDs are not fetched during Load.
			xmlDoc.XmlResolver = null;
			//加载xml
			xmlDoc.Load(path);
			//定位到总节点
			XmlNode RootNode=xmlDoc.SelectSingleNode("Xs");
			//建立子节点列表
			XmlNodeList Root=RootNode.ChildNodes;

			//选择子样子文件
			XmlNodeList xsRoot=Root[0].ChildNodes;
			// int.Parse throws on non-numeric text, so each of the three nodes must hold a plain
			// integer.
			int _id=int.Parse(xsRoot[0].InnerText);
			int _isP=int.Parse(xsRoot[1].InnerText);
			int _isY=int.Parse(xsRoot[2].InnerText);

			Xs xs1 = new Xs (_id, _isP, _isY);

			arrXs.Add (xs1);
		}

	}
	//第一章完成
	public void xChange()
	{
		// Unlike XmlxRead there is no File.Exists check, so Load needs the file to be present.
		string _xmlPath = "/XCoode";

		string path = Application.dataPath + _xmlPath;
		//安卓路径不同
		if (Application.platform == RuntimePlatform.Android)//可读写 
		{
			path = Application.persistentDataPath + _xmlPath + ".xml";
		}

		//声明一个xml类
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		//加载xml
		xmlDoc.Load(path);
		//定位到总节点
		XmlNode RootNode=xmlDoc.SelectSingleNode("Xs");
		//建立子节点列表
		XmlNodeList Root=RootNode.ChildNodes;
		//选择子样子文件
		XmlNodeList xsRoot=Root[0].ChildNodes;

		// Writing both the node and arrXs[0] keeps the saved file and the in-memory record equal
		// without a re-read.
		xsRoot[0].InnerText = "1";
		arrXs [0].ID = 1;

		xmlDoc.Save (path);
	}
	//背景
	public void xBGChange(int ii)
	{
		string _xmlPath = "/XCoode";

		string path = Application.dataPath + _xmlPath;
		//安卓路径不同
		if (Application.platform == RuntimePlatform.Android)//可读写 
		{
			path = Application.persistentDataPath + _xmlPath + ".xml";
		}

		//声明一个xml类
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		//加载xml
		xmlDoc.Load(path);
		//定位到总节点
		XmlNode RootNode=xmlDoc.SelectSingleNode("Xs");
		//建立子节点列表
		XmlNodeList Root=RootNode.ChildNodes;
		//选择子样子文件
		XmlNodeList xsRoot=Root[0].ChildNodes;

		// Same steps as xChange, writing ii as text into the second value.
		xsRoot[1].InnerText = ii + "";
		arrXs [0].Isp = ii;

		xmlDoc.Save (path);
	}

	//背景
	public void xYChange(int ii)
	{
		string _xmlPath = "/XCoode";

		string path = Application.dataPath + _xmlPath;
		//安卓路径不同
		if (Application.platform == RuntimePlatform.Android)//可读写 
		{
			path = Application.persistentDataPath + _xmlPath + ".xml";
		}

		//声明一个xml类
		XmlDocument xmlDoc = new XmlDocument();
		xmlDoc.XmlResolver = null;
		//加载xml
		xmlDoc.Load(path);
		//定位到总节点
		XmlNode RootNode=xmlDoc.SelectSingleNode("Xs");
		//建立子节点列表
		XmlNodeList Root=RootNode.ChildNodes;
		//选择子样子文件
		XmlNodeList xsRoot=Root[0].ChildNodes;

		// Same steps again, for the third value.
		xsRoot[2].InnerText = ii + "";
		arrXs [0].Isy = ii;

		xmlDoc.Save (path);
	}
}
