/*
 * Plays in-game sound according to the first saved record in XmlHeroU. Isp 1 or 0 starts or stops
 * the background track, and Isy 1 or 0 turns effects on or off through isy. showM picks an effect
 * by code: 0 for the button, 1 for a collision, 2 to start the boost sound and 3 to stop it.
 */
using UnityEngine;

public class GMusicZ : MonoBehaviour
{

	public static GMusicZ _instanceGMU;//单例化




	//AudioSource
	public AudioSource Mbg;//背景音乐

	public AudioSource Mbtn;//按钮

	public AudioSource Mj;//加速

	public AudioSource Mtri;//碰撞音频


	public bool isy = true;


	void Awake()
	{
		_instanceGMU = this;//单例化


	}



	void Start()
	{
		Mbg = this.gameObject.transform.Find("MBg").gameObject.GetComponent<AudioSource>();

		Mbtn = this.gameObject.transform.Find("MBtn").gameObject.GetComponent<AudioSource>();


		Mj = this.gameObject.transform.Find("MJ").gameObject.GetComponent<AudioSource>();

		Mtri = this.gameObject.transform.Find("Mtri").gameObject.GetComponent<AudioSource>();

		show();

	}

	/// <summary>
	/// Values other than 0 and 1 leave both the track and isy as they were.
	/// </summary>
	public void show()
	{
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 1)
		{
			Mbg.Play();
		}
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 0)
		{
			Mbg.Stop();
		}
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isy == 1)
		{
			isy = true;
		}
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isy == 0)
		{
			isy = false;
		}


	}




	public void showM(int i)
	{

		if (isy)
		{
			if (i == 0)
			{
				// Restarting instead of skipping makes a quick repeat play from its beginning.
				if (Mbtn.isPlaying)//防止多次触发
				{
					Mbtn.Stop();
					Mbtn.Play();
				}
				else
				{
					Mbtn.Play();
				}
			}
			else if (i == 1)
			{
				if (Mtri.isPlaying)//防止多次触发
				{
					Mtri.Stop();
					Mtri.Play();
				}
				else
				{
					Mtri.Play();
				}
			}
			else if (i == 2)
			{
				// The boost sound is started only when silent and stopped only when playing, so
				// repeated 2s or 3s don't restart it.
				if (Mj.isPlaying == false)//防止多次触发
				{
					Mj.Play();
				}
			}
			else if (i == 3)
			{
				if (Mj.isPlaying == true)//防止多次触发
				{
					Mj.Stop();
				}
			}

		}
	}
}
