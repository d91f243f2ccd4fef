/*
 * At startup, creates the settings file if it does not exist: root Xs with one x1 record holding
 * ID 0, Isp 1 and Isy 1. It then has XmlHeroU reread the new file. Update quits the app on Escape,
 * which is the Android back button.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class GameG : MonoBehaviour
{

	void Start()
	{
		Umeng.Analytics.StartWithAppKeyAndChannelId("YOUR_UMENG_APP_KEY", "taptap");
		xmlXCreate();
	}

	public void xmlXCreate()
	{
		string path = "/XCoode";
		string xmlPath = Application.dataPath + path;//读取路径




		// On Android the file goes under persistentDataPath with an .xml extension; elsewhere it
		// goes under dataPath with no extension.
		if (Application.platform == RuntimePlatform.Android)
		{
			xmlPath = Application.persistentDataPath + path + ".xml";
		}
		if (!File.Exists(xmlPath))
		{
			XmlDocument xmlDoc = new XmlDocument();
			XmlDeclaration xmlDec = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			xmlDoc.AppendChild(xmlDec);

			XmlElement xmlElem = xmlDoc.CreateElement("Xs");
			xmlDoc.AppendChild(xmlElem);

			XmlElement x1Elem = xmlDoc.CreateElement("x1");
			xmlElem.AppendChild(x1Elem);
			XmlElement idElem = xmlDoc.CreateElement("ID");
			// ID 0 is the value Yin_D checks before spawning its prefab.
			idElem.InnerText = "0";
			x1Elem.AppendChild(idElem);

			XmlElement ispElem = xmlDoc.CreateElement("Isp");
			ispElem.InnerText = "1";
			x1Elem.AppendChild(ispElem);



			XmlElement isyElem = xmlDoc.CreateElement("Isy");
			isyElem.InnerText = "1";
			x1Elem.AppendChild(isyElem);


			xmlDoc.Save(xmlPath);
			// XmlHeroU is reread only when the file was just created; an existing file is not read
			// here.
			XmlHeroU._instanceXmlHeroU.XmlxRead();
		}
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
