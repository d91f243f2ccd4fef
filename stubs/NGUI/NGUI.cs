// Stand-in for the NGUI widget kit: UISprite, UIButton and UIEventListener as the game's scripts use them.
// Sprites are names only; nothing is drawn. Not NGUI's code.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
	string normal;

	//常态的图片,按钮在常态时显示它
	public string normalSprite
	{
		get { return normal; }
		set
		{
			normal = value;
			UISprite s = gameObject.GetComponent<UISprite>();
			if (s != null) s.spriteName = value;
		}
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener l = go.GetComponent<UIEventListener>();
		return l != null ? l : go.AddComponent<UIEventListener>();
	}

	//点击时由界面发来的消息
	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}
}
