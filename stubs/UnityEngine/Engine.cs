// Stand-in for the Unity player: the frame loop that the host and the tests drive (simulated time, 60 frames
// a second, no rendering), and Unity's SceneManager, Resources, Application, Input and Debug as the scripts
// call them. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public class Pending
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float rate;
		}

		public const double frameTime = 1.0 / 60;
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static List<GameObject> objects = new List<GameObject>();
		public static List<Pending> invokes = new List<Pending>();
		public static List<Object> destroyQueue = new List<Object>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool touch, quit;
		public static int scene = -1, frames;
		public static double time { get { return frames * frameTime; } }
		internal static int pendingScene = -1;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		public static Action<string> Print = Console.WriteLine;

		public static void Reset()
		{
			objects.Clear(); invokes.Clear(); destroyQueue.Clear(); keys.Clear(); touching.Clear();
			scenes.Clear(); prefabs.Clear();
			touch = quit = false;
			scene = pendingScene = -1;
			frames = 0;
		}

		//登记预设物,移出场景
		public static void Prefab(GameObject go)
		{
			prefabs[go.name] = go;
			foreach (GameObject o in Tree(go)) objects.Remove(o);
		}

		public static void Run(double seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0 && !quit; i--) Frame();
		}

		public static void Frame()
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started) { b.started = true; Call(b, "Start"); }
			}
			Triggers();
			foreach (MonoBehaviour b in Behaviours()) Call(b, "Update");
			foreach (Pending p in invokes.ToArray())
			{
				if (p.due > time + 1e-4 || !invokes.Contains(p)) continue;
				if (p.rate < 0) invokes.Remove(p);
				else p.due += p.rate;
				Call(p.target, p.method);
			}
			foreach (Object o in destroyQueue.ToArray()) Kill(o);
			destroyQueue.Clear();
			if (pendingScene >= 0) Load();
			keys.Clear();
			touch = false;
			frames++;
		}

		static void Load()
		{
			scene = pendingScene;
			pendingScene = -1;
			foreach (GameObject o in objects.ToArray()) Kill(o);
			touching.Clear();
			scenes[scene]();
			Print("scene " + scene + " loaded");
			foreach (GameObject o in objects.ToArray()) Wake(o);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().Where(o => !o.destroyed && o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		//两个碰撞盒开始重叠时双方收到 OnTriggerEnter
		static void Triggers()
		{
			List<Collider> cs = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cs.Count; i++)
			{
				for (int j = i + 1; j < cs.Count; j++)
				{
					Vector3 d = cs[i].transform.position - cs[j].transform.position;
					Vector3 s = cs[i].size + cs[j].size;
					// Any two active colliders count as touching when their boxes cross in x and
					// y, with z ignored and no rigidbody or trigger flag needed, unlike Unity;
					// only OnTriggerEnter is ever sent, never OnTriggerStay or OnTriggerExit.
					if (Math.Abs(d.x) * 2 >= s.x || Math.Abs(d.y) * 2 >= s.y) continue;
					now.Add((cs[i], cs[j]));
					if (touching.Contains((cs[i], cs[j]))) continue;
					cs[i].gameObject.SendMessage("OnTriggerEnter", cs[j]);
					cs[j].gameObject.SendMessage("OnTriggerEnter", cs[i]);
				}
			}
			touching = now;
		}

		internal static void Call(Component c, string method, params object[] args)
		{
			if (c.destroyed) return;
			MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : args);
		}

		internal static void Wake(GameObject root)
		{
			foreach (GameObject o in Tree(root))
			{
				if (o.destroyed || !o.activeInHierarchy) continue;
				foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToArray())
				{
					if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
				}
			}
		}

		internal static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform c in root.transform)
			{
				foreach (GameObject o in Tree(c.gameObject)) yield return o;
			}
		}

		//深拷贝预设物: 新的物体树,组件带着预设物的公有字段
		internal static GameObject Clone(GameObject src, Transform parent)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.SetActive(src.activeSelf);
			go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localScale = src.transform.localScale;
			go.transform.localRotation = src.transform.localRotation;
			foreach (Component c in src.components.Skip(1))
			{
				Component n = go.AddComponent(c.GetType());
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					// Only public value-type, string and Object-reference fields are copied, and
					// references into the prefab still point at the prefab; Unity copies all
					// serialized fields, lists included, and remaps such references to the copy.
					if (f.FieldType.IsValueType || f.FieldType == typeof(string) || typeof(Object).IsAssignableFrom(f.FieldType))
						f.SetValue(n, f.GetValue(c));
				}
			}
			foreach (Transform c in src.transform) Clone(c.gameObject, go.transform);
			return go;
		}

		internal static void Kill(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null || go.destroyed) return;
			foreach (GameObject o in Tree(go).ToList())
			{
				o.destroyed = true;
				objects.Remove(o);
				foreach (Component c in o.components) c.destroyed = true;
				invokes.RemoveAll(p => p.target.gameObject == o);
			}
			go.transform.parent = null;
		}
	}

	namespace SceneManagement
	{
		public static class SceneManager
		{
			//帧末生效,最后一次调用为准
			public static void LoadScene(int sceneBuildIndex)
			{
				Engine.pendingScene = sceneBuildIndex;
			}
		}
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			GameObject o;
			// Looks only among the prefabs the host registered by name, instead of loading an
			// asset from a Resources folder as Unity does.
			return Engine.prefabs.TryGetValue(path, out o) ? o : null;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static string dataPath, persistentDataPath;

		/// <summary>
		/// Always LinuxPlayer in this stub whatever machine runs it, unlike Unity.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("quit");
		}
	}

	public enum KeyCode { A, D, Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touch ? 1 : 0; } }

		public static Touch[] touches { get { return Engine.touch ? new[] { new Touch { phase = TouchPhase.Began } } : new Touch[0]; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print(message + "");
		}
	}
}
