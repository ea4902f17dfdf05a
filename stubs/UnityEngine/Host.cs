// Stand-in for the Unity engine: Host plays Unity's own loop. It runs frames, sends the message methods, keeps
// prefabs out of the scene, and holds the input, time and GUI clicks that the program or a test sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> pendingDestroy = new List<Object>();
		internal static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> down = new HashSet<string>();
		static HashSet<string> pressedOnce = new HashSet<string>();
		internal static HashSet<int> mouseButtons = new HashSet<int>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static string[] joystickNames = new string[0];
		internal static double time;
		static int frame;
		static List<Routine> routines = new List<Routine>();
		static string click;
		static List<string> drawn = new List<string>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public object wait;
			public int frame;
			public double resumeAt;
		}

		// the captions drawn in the last frame, a line break read as a space; a click holds for every call of its caption in the next frame
		public static List<string> Captions = new List<string>();

		// every object in the scene, inactive ones included
		public static List<GameObject> SceneObjects()
		{
			return objects.FindAll(go => go.InScene);
		}

		// the scene objects active in the hierarchy: those that Find, the physics and the message methods see
		internal static List<GameObject> ActiveObjects()
		{
			return objects.FindAll(go => go.InScene && go.activeInHierarchy);
		}

		// an object kept out of the scene: no Find sees it and it gets no calls
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.prefab = true;
			return go;
		}

		public static void Press(string key) { down.Add(key); held.Add(key); pressedOnce.Add(key); }
		public static void Hold(string key) { down.Add(key); held.Add(key); pressedOnce.Remove(key); }
		public static void Release(string key) { held.Remove(key); }
		public static void SetAxis(string name, float value) { axes[name] = value; }
		public static void SetMouse(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }
		public static void SetMouseButton(int button, bool isDown) { if (isDown) mouseButtons.Add(button); else mouseButtons.Remove(button); }
		public static void SetJoystickNames(params string[] names) { joystickNames = names; }
		public static void Click(string caption) { click = caption; }

		internal static bool Draw(string caption)
		{
			caption = caption.Replace("\n", " ");
			drawn.Add(caption);
			return caption == click;
		}

		public static void Frame(int count = 1)
		{
			for (int i = 0; i < count; i++) Step();
		}

		static void Step()
		{
			drawn = new List<string>();
			foreach (MonoBehaviour b in Behaviours()) Awaken(b);
			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.started && Live(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			Send("Update");
			foreach (Routine r in routines.ToArray()) Resume(r);
			Send("LateUpdate");
			Send("OnGUI");
			Captions = drawn;
			click = null;
			foreach (Object o in pendingDestroy.ToArray()) Object.DestroyImmediate(o);
			pendingDestroy.Clear();
			down.Clear();
			held.ExceptWith(pressedOnce);
			pressedOnce.Clear();
			time += Time.deltaTime;
			frame++;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
				}
			}
			return list;
		}

		static bool Live(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Behaviours())
			{
				if (Live(b) && b.started) Call(b, message);
			}
		}

		internal static void Awaken(GameObject go)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour) Awaken((MonoBehaviour)c);
			}
			foreach (Transform child in go.transform.children.ToArray()) Awaken(child.gameObject);
		}

		internal static void Awaken(MonoBehaviour b)
		{
			if (b.awoken || !b) return;
			b.awoken = true;
			Call(b, "Awake");
		}

		// a message method is found by name, private ones and those of a base class too
		internal static bool Call(MonoBehaviour b, string name, params object[] args)
		{
			Type type = b.GetType();
			string key = type.FullName + "." + name + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = type; m == null && t != null; t = t.BaseType)
				{
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (candidate.Name == name && candidate.GetParameters().Length == args.Length) m = candidate;
					}
				}
				methods[key] = m;
			}
			if (m == null) return false;
			try
			{
				object result = m.Invoke(b, args);
				if (result is IEnumerator) StartCoroutine(b, (IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
			}
			return true;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			routines.RemoveAll(r => (object)r.owner == owner);
		}

		static void Resume(Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy)
			{
				if (!r.owner) routines.Remove(r);
				return;
			}
			if (r.wait is WaitForSeconds && time + 1e-6 < r.resumeAt) return;
			if (r.wait is AsyncOperation && !((AsyncOperation)r.wait).isDone) return;
			if (r.wait == null && frame <= r.frame) return;
			Advance(r);
		}

		static void Advance(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + r.owner.GetType().Name + " coroutine)");
				more = false;
			}
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			r.wait = r.body.Current;
			r.frame = frame;
			if (r.wait is WaitForSeconds) r.resumeAt = time + ((WaitForSeconds)r.wait).seconds;
		}

		// OnDestroy to a script that woke, as its object or itself is destroyed
		internal static void Destroying(Component c)
		{
			if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call((MonoBehaviour)c, "OnDestroy");
		}

		// OnApplicationQuit to every script
		public static void Quit()
		{
			foreach (MonoBehaviour b in Behaviours()) Call(b, "OnApplicationQuit");
		}

		// empties the scene, the input and the time
		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.destroyed && go.transform.parent == null) go.DestroyTree();
			}
			objects.Clear();
			pendingDestroy.Clear();
			routines.Clear();
			held.Clear();
			down.Clear();
			pressedOnce.Clear();
			mouseButtons.Clear();
			axes.Clear();
			joystickNames = new string[0];
			Input.mousePosition = new Vector3(400, 300, 0);
			Time.deltaTime = 0.02f;
			time = 0;
			frame = 0;
			click = null;
			Captions = new List<string>();
		}
	}
}
