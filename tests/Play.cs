// Helpers: each test starts the host on a data folder of its own and types the host's commands.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests share Engine's static state, so the assembly attribute above runs them one at a time.
/// </summary>
public static class Play
{
	public static string dir;

	public static void Start(bool sameDir = false)
	{
		// A new random temp folder unless sameDir is set, so no saved file carries over from
		// another test.
		if (!sameDir) dir = Path.Combine(Path.GetTempPath(), "game-test-" + Path.GetRandomFileName());
		Host.Setup(dir);
		// Six frames, within which J01 expects the menu to load.
		Do("wait 0.1");
	}

	//从菜单进入游戏; tutorialDone 时先存下 ID 1 (教程自己的保存),再进一次
	public static void Game(bool tutorialDone = true, bool sameDir = false)
	{
		Start(sameDir);
		// Three seconds is 180 frames, more than the 2.8 s that J02 needs to reach scene 2.
		Do("click Start", "wait 3");
		if (!tutorialDone) return;
		XmlHeroU._instanceXmlHeroU.xChange();
		SceneManager.LoadScene(2);
		Do("wait 0.1");
	}

	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Command(c);
	}

	public static GameObject Get(string name)
	{
		// Unlike GameObject.Find, this also returns inactive objects, taking the first one created
		// with that name.
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	public static T Get<T>(string name) where T : class
	{
		return Get(name).GetComponent<T>();
	}

	public static Transform Ball { get { return Get("ball").transform; } }

	//在球前方 dy 处放一块障碍物
	public static GameObject Block(string prefab, float x, float dy = 60)
	{
		GameObject b = Object.Instantiate(Resources.Load(prefab) as GameObject);
		// Sets a world position dy above the ball's current height.
		b.transform.position = new Vector3(x, Ball.position.y + dy, 0);
		return b;
	}

	public static string Sprite(string parent, string child)
	{
		// Transform.Find looks only at direct children, so the sprite must sit directly under the
		// parent.
		return Get(parent).transform.Find(child).gameObject.GetComponent<UISprite>().spriteName;
	}
}
