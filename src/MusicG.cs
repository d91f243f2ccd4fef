/*
 * Plays the menu background track according to the saved Isp flag, and toggles a Music settings
 * panel when this object is clicked. IsM tracks whether the panel is open: one click instantiates
 * the Music prefab as a child, and the next click destroys that child, found by its clone name
 * Music(Clone).
 */
using UnityEngine;



public class MusicG : MonoBehaviour
{


	public static MusicG _instanceMusicU;//单例化

	public bool IsM = false;

	public AudioSource Mbg;//背景音乐

	void Awake()
	{
		_instanceMusicU = this;//单例化


	}

	void Start()
	{
		Mbg = this.gameObject.transform.Find("Mbg").gameObject.GetComponent<AudioSource>();

		UIEventListener.Get(this.gameObject).onClick = MuG;
		show();
	}
	public void show()
	{
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 1)
		{
			Mplay(true);
		}
		else if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 0)
		{
			Mplay(false);
		}
	}

	public void MuG(GameObject g)
	{
		if (IsM == false)
		{
			IsM = true;
			GameObject prefab = Resources.Load("Music") as GameObject;
			GameObject clone = GameObject.Instantiate(prefab);
			clone.transform.parent = this.gameObject.transform;
			clone.transform.localPosition = new Vector3(98, -97, 0);
			clone.transform.localScale = new Vector3(1, 1, 1);

		}
		else if (IsM == true)
		{
			IsM = false;


			// Destruction depends on the clone keeping Unity's default name Music(Clone).
			Destroy(this.gameObject.transform.Find("Music(Clone)").gameObject);

		}



	}

	/// <summary>
	/// MusicK calls this so its background toggle takes effect at once.
	/// </summary>
	public void Mplay(bool Isp)
	{
		if (Isp)
		{
			Mbg.Play();
		}
		else if (!Isp)
		{
			Mbg.Stop();
		}


	}
}
