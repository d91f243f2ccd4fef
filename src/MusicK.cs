/*
 * Settings panel with two toggles: bg for background music and M for sound effects. show reads Isp
 * and Isy from XmlHeroU's first record and sets each toggle's sprite to Y or X. A click flips the
 * static flag, swaps the sprites and saves 1 or 0 through xBGChange or xYChange. The background
 * toggle also starts or stops MusicG's track right away, while the effects setting is read by
 * GMusicZ when it starts.
 */
using UnityEngine;


public class MusicK : MonoBehaviour
{
	public UISprite bg, M;
	public UIButton bgU, Mu;



	/// <summary>
	/// Static, so the flags outlive the panel, which MusicG destroys on its next click; show
	/// overwrites them from the saved record each time a panel starts.
	/// </summary>
	public static bool IsBg;

	public static bool IsM;




	// Use this for initialization
	void Start()
	{
		bgU = this.gameObject.transform.Find("bg").gameObject.GetComponent<UIButton>();
		Mu = this.gameObject.transform.Find("M").gameObject.GetComponent<UIButton>();

		bg = this.gameObject.transform.Find("bg").gameObject.GetComponent<UISprite>();
		M = this.gameObject.transform.Find("M").gameObject.GetComponent<UISprite>();



		UIEventListener.Get(this.gameObject.transform.Find("bg").gameObject).onClick = bgC;
		UIEventListener.Get(this.gameObject.transform.Find("M").gameObject).onClick = MG;
		show();
	}


	public void show()
	{
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 1)
		{
			IsBg = true;
			MusicG._instanceMusicU.Mplay(true);
			// Both the UISprite name and the UIButton's normalSprite change, since the button
			// reapplies normalSprite when it returns to its normal state.
			bg.spriteName = "Y";
			bgU.normalSprite = "Y";
		}
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isp == 0)
		{
			IsBg = false;
			MusicG._instanceMusicU.Mplay(false);
			bg.spriteName = "X";
			bgU.normalSprite = "X";
		}

		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isy == 1)
		{
			IsM = true;
			M.spriteName = "Y";
			Mu.normalSprite = "Y";
		}
		if (XmlHeroU._instanceXmlHeroU.arrXs[0].Isy == 0)
		{
			IsM = false;
			M.spriteName = "X";
			Mu.normalSprite = "X";
		}
	}


	public void bgC(GameObject g)
	{
		if (IsBg == true)
		{
			IsBg = false;
			MusicG._instanceMusicU.Mplay(false);
			XmlHeroU._instanceXmlHeroU.xBGChange(0);
			bg.spriteName = "X";
			bgU.normalSprite = "X";

		}
		else if (IsBg == false)
		{
			IsBg = true;
			MusicG._instanceMusicU.Mplay(true);
			XmlHeroU._instanceXmlHeroU.xBGChange(1);
			bg.spriteName = "Y";
			bgU.normalSprite = "Y";

		}
	}

	public void MG(GameObject g)
	{
		if (IsM == true)
		{
			IsM = false;
			XmlHeroU._instanceXmlHeroU.xYChange(0);
			M.spriteName = "X";
			Mu.normalSprite = "X";

		}
		else if (IsM == false)
		{
			IsM = true;
			XmlHeroU._instanceXmlHeroU.xYChange(1);
			Mu.normalSprite = "Y";
			M.spriteName = "Y";

		}

	}
}
