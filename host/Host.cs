// The host: does Unity's part for the scripts in src/ and no more. It builds the scenes and prefabs that the
// scripts look up (Unity's scene files are not written; art is blank), loads scene 0, runs frames and takes
// typed commands from standard input. See README.md for the commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	/// <summary>
	/// Takes the data folder from the first argument, or "data" when none is given, then passes
	/// each line of standard input to Command until Application.Quit sets Engine.quit or input
	/// ends.
	/// </summary>
	public static void Main(string[] args)
	{
		Setup(args.Length > 0 ? args[0] : "data");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
	}

	//数据目录,场景与预设物,载入场景 0
	public static void Setup(string dataDir)
	{
		// The folder is created first so that scripts can write their saved files into it on a
		// first run.
		Directory.CreateDirectory(dataDir);
		// Both Unity paths point at one absolute folder, so a script's files land there whichever
		// path it uses, and the tests read them back from that folder.
		Application.dataPath = Application.persistentDataPath = Path.GetFullPath(dataDir);
		// Reset clears every object, prefab, scene builder and flag, so Setup can run again in the
		// same process, as each test does.
		Engine.Reset();
		// Each variant prefab has the same tag and script as its base and differs only in name.
		Block("Red", "Red", typeof(RedB));
		Block("RedL", "Red", typeof(RedB));
		Block("Black", "Black", typeof(BlackB));
		Block("BlackR", "Black", typeof(BlackB));
		GameObject ui = N("mainUI", null, typeof(mainFen));
		N("Start", ui);
		N("Back", ui);
		Sprites(N("ul", ui), 4);
		Sprites(N("ul_J", ui), 6);
		// Prefab takes the tree out of Engine.objects, so the frame loop never wakes, starts or
		// updates it and GameObject.Find skips it; only copies made with Instantiate enter the
		// scene.
		Engine.Prefab(ui);
		GameObject music = N("Music", null, typeof(MusicK));
		N("bg", music, typeof(UISprite), typeof(UIButton));
		N("M", music, typeof(UISprite), typeof(UIButton));
		Engine.Prefab(music);
		GameObject yin = N("Yin_D", null, typeof(Yin_D2));
		N("TU", yin, typeof(UISprite));
		N("TU2", yin, typeof(UISprite));
		N("TU3", yin, typeof(UISprite));
		GameObject k = N("K", yin);
		N("A", k);
		N("A2", k);
		Engine.Prefab(yin);
		// Each scene is a builder that Engine.Load runs after destroying everything left from the
		// old scene; scene 0 is a single object.
		Engine.scenes[0] = () => N("SGameG", null, typeof(SGameG));
		Engine.scenes[1] = Menu;
		Engine.scenes[2] = Game;
		// LoadScene only marks scene 0 as pending; the Frame below builds it at its end and calls
		// Awake, so Setup returns with scene 0 loaded but no Start run yet.
		SceneManager.LoadScene(0);
		Engine.Frame();
	}

	/// <summary>
	/// Builds scene 1 from named objects and the scripts attached to them.
	/// </summary>
	static void Menu()
	{
		GameObject menu = N("Menu", null, typeof(Mbg));
		GameObject mainU = N("MainU", menu);
		N("Start", mainU, typeof(UISprite), typeof(UIButton));
		// Q starts inactive, so GameObject.Find and the host's commands cannot reach it until
		// something activates it.
		N("Q", mainU).SetActive(false);
		Panels(menu, "bg1", "bg2", "bg3");
		N("DH", null, typeof(UISprite), typeof(DH));
		N("GGameG", null, typeof(GGameG));
		Panels(N("Camera", null, typeof(CaMove)), "XX", "XX1", "XX2");
		N("ball", null, typeof(BallMove), typeof(TrailRenderer));
	}

	/// <summary>
	/// Builds scene 2; fields set here are already in place when Awake runs, because Engine.Load
	/// wakes the scene only after the builder returns.
	/// </summary>
	static void Game()
	{
		N("GameG", null, typeof(GameG));
		N("XmlHeroU", null, typeof(XmlHeroU));
		N("Obstacles", null, typeof(Obstacles));
		Panels(N("BG", null, typeof(BGMoveM)), "bg1", "bg2", "bg3");
		GameObject ball = N("ball", null, typeof(MoveM), typeof(UISprite), typeof(TrailRenderer), typeof(Collider));
		ball.transform.localPosition = new Vector3(-300, 0, 0);
		// A 40 by 40 ball against a 100 by 40 block: Triggers counts a hit when their centres are
		// less than (40+100)/2 = 70 apart in x and (40+40)/2 = 40 apart in y.
		ball.GetComponent<Collider>().size = new Vector3(40, 40, 0);
		// The tests read these two materials back by their names, RRR and lll.
		ball.GetComponent<MoveM>().RRR = new Material { name = "RRR" };
		ball.GetComponent<MoveM>().lll = new Material { name = "lll" };
		GameObject cam = N("Camera", null);
		Sprites(N("num_F", cam, typeof(Num_F)), 4);
		Sprites(N("num_J", cam, typeof(num_J)), 6);
		foreach (GameObject acc in new[] { N("AccD", cam, typeof(AccD)), N("AccD2", cam, typeof(AccD2)) })
		{
			// Each meter gets 78 inactive children, A1 to A78.
			for (int i = 1; i <= 78; i++) N("A" + i, acc).SetActive(false);
		}
		GameObject gm = N("GMusicZ", cam, typeof(GMusicZ));
		foreach (string s in new[] { "MBg", "MBtn", "MJ", "Mtri" }) N(s, gm, typeof(AudioSource));
		N("Mbg", N("MusicG", cam, typeof(MusicG)), typeof(AudioSource));
		N("Yin_D", cam, typeof(Yin_D));
		GameObject pl = N("pools", null, typeof(pools));
		// The pool entry copies the Red prefab with IvperfetNum 2, and J18 expects two preloaded
		// copies.
		opop op = N("opop", pl, typeof(opop)).GetComponent<opop>();
		op.perfabG = Engine.prefabs["Red"];
		op.IvperfetNum = 2;
		pl.GetComponent<pools>().poolArr.Add(op);
	}

	/// <summary>
	/// The constructor adds the object to Engine.objects with a Transform as its first component;
	/// this method then parents it and adds the given components in order. The parent setter keeps
	/// world position, so a fresh child at the origin gets minus its parent's position as its local
	/// offset; every parent built here is still at the origin, so that offset is zero.
	/// </summary>
	static GameObject N(string name, GameObject parent, params Type[] types)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent == null ? null : parent.transform;
		foreach (Type t in types) go.AddComponent(t);
		return go;
	}

	static void Sprites(GameObject parent, int n)
	{
		// Children are named "1" to n, each with a UISprite; the tests read digits from children
		// such as "4" to "6".
		for (int i = 1; i <= n; i++) N(i + "", parent, typeof(UISprite));
	}

	//三块背景,间隔 1300
	static void Panels(GameObject parent, params string[] names)
	{
		// With three names, the panels sit at y 0, 1300 and 2600 in the given order.
		for (int i = 0; i < names.Length; i++) N(names[i], parent).transform.localPosition = new Vector3(0, 1300 * i, 0);
	}

	//障碍物预设: 三块碎片,爆炸 bbz,红色另有 ppz
	static void Block(string name, string tag, Type type)
	{
		// Every block has a 100 by 40 box, and its tag is Red or Black whatever the prefab's name.
		GameObject b = N(name, null, type, typeof(Collider));
		b.tag = tag;
		b.GetComponent<Collider>().size = new Vector3(100, 40, 0);
		N("Sprite", b);
		N("Sprite1", b);
		N("Sprite2", b);
		N("bbz", b, typeof(UISprite)).SetActive(false);
		// Only red blocks get the ppz child, with p3 inside it, and it starts inactive.
		if (type == typeof(RedB))
		{
			GameObject ppz = N("ppz", b);
			N("p3", ppz);
			ppz.SetActive(false);
		}
		Engine.Prefab(b);
	}

	/// <summary>
	/// The commands key, touch, click and send each run exactly one frame after acting, and keys
	/// and touch are cleared at that frame's end, so scripts' Update sees them once; click and send
	/// run that frame even when the object was not found.
	/// </summary>
	public static void Command(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		// The second word names the target, looked up only among active objects; show does its own
		// lookup so that it can fall back to an inactive object.
		GameObject go = a.Length > 1 ? GameObject.Find(a[1]) : null;
		// wait runs seconds times 60 frames, rounded, so 0.1 gives 6 frames; the invariant culture
		// keeps the decimal point independent of the machine's locale. For send, a fourth word is
		// passed as an int argument.
		if (a[0] == "wait") Engine.Run(double.Parse(a[1], CultureInfo.InvariantCulture));
		else if (a[0] == "key") Engine.keys.Add(Enum.Parse<KeyCode>(a[1]));
		else if (a[0] == "touch") Engine.touch = true;
		else if (a[0] == "show") Show(Engine.objects.FirstOrDefault(o => o.name == a[1] && o.activeInHierarchy) ?? Engine.objects.FirstOrDefault(o => o.name == a[1]), "");
		else if (go == null) Console.WriteLine(a.Length > 1 ? "no active object " + a[1] : "? " + line);
		else if (a[0] == "click") go.SendMessage("OnClick");
		else if (a[0] == "send" && a.Length > 3) go.SendMessage(a[2], int.Parse(a[3]));
		else if (a[0] == "send") go.SendMessage(a[2]);
		//按键,触摸与点击占用一帧
		if (a[0] == "key" || a[0] == "touch" || a[0] == "click" || a[0] == "send") Engine.Frame();
	}

	/// <summary>
	/// Prints an object and its whole subtree, adding two spaces of indent per level.
	/// </summary>
	static void Show(GameObject go, string indent)
	{
		if (go == null) { Console.WriteLine("no object"); return; }
		Console.WriteLine(indent + go.name + (go.activeSelf ? "" : " (inactive)") + " " + go.transform.localPosition);
		// Skips the Transform, which the GameObject constructor always adds first.
		foreach (Component c in go.components.Skip(1))
		{
			// Lists only public fields declared on the component's own class whose type is
			// primitive, string or enum; static fields are read with no instance.
			string fields = string.Join(" ", c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.FieldType.IsEnum)
				.Select(f => f.Name + "=" + f.GetValue(f.IsStatic ? null : c)));
			Console.WriteLine(indent + "  [" + c.GetType().Name + "] " + fields);
		}
		foreach (Transform t in go.transform) Show(t.gameObject, indent + "  ");
	}
}
