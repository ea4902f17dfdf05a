// Stand-in for the Unity engine: input, time, screen, GUI, physics, resources, log and the small components.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition = new Vector3(400, 300, 0);

		public static bool GetKey(string name) { return Host.held.Contains(name); }
		public static bool GetKeyDown(string name) { return Host.down.Contains(name); }
		public static bool GetMouseButton(int button) { return Host.mouseButtons.Contains(button); }

		public static float GetAxis(string axisName)
		{
			float value;
			// An axis never set gives 0 here, whereas Unity throws an ArgumentException for an
			// axis name missing from its input settings.
			return Host.axes.TryGetValue(axisName, out value) ? value : 0f;
		}

		public static string[] GetJoystickNames() { return Host.joystickNames; }
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time { get { return (float)Host.time; } }
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 600;
		public static bool fullScreen;
	}

	public static class Application
	{
		public static bool isWebPlayer;
		public static int loadedLevel;

		public static AsyncOperation LoadLevelAsync(int index)
		{
			// Only records the index and returns an operation that is already done; Unity loads
			// the level over later frames.
			loadedLevel = index;
			return new AsyncOperation();
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Resources
	{
		// the asset shipped as Resources/<path>.<ext> beside the program
		public static Object Load(string path)
		{
			// Only .guiskin files load, always as an empty GUISkin named after the file; Unity
			// loads any asset type.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".guiskin");
			if (!File.Exists(file)) return null;
			GUISkin skin = new GUISkin();
			skin.name = Path.GetFileNameWithoutExtension(file);
			return skin;
		}
	}

	public class YieldInstruction { }

	public class Coroutine : YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone = true;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;
		public int direction = 1;
	}

	public class CharacterController : Collider { }

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Texture : Object { }

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	// records the clip playing
	public class Animation : Behaviour
	{
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name) { return playing == name; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public static class Physics
	{
		// each enabled capsule counts as the sphere of its radius around its centre
		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hitInfo, int layerMask)
		{
			// layerMask is ignored and each capsule counts as a sphere; Unity filters by layer and
			// tests the real capsule.
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			Vector3 d = end - start;
			float len = d.magnitude;
			if (len < 1e-6f) return false;
			Vector3 dir = d / len;
			foreach (GameObject go in Host.ActiveObjects())
			{
				foreach (Component comp in go.components)
				{
					CapsuleCollider c = comp as CapsuleCollider;
					if (c == null || !c.enabled) continue;
					Vector3 m = start - go.transform.TransformPoint(c.center);
					float b = Vector3.Dot(m, dir);
					float disc = b * b - (Vector3.Dot(m, m) - c.radius * c.radius);
					if (disc < 0) continue;
					float t = -b - (float)Math.Sqrt(disc);
					if (t < 0) continue;
					if (t <= len && t < best)
					{
						best = t;
						hitInfo.point = start + dir * t;
					}
				}
			}
			return best < float.MaxValue;
		}
	}

	public class GUIStyle { }

	public class GUILayoutOption { }

	public class GUISkin : Object
	{
		public GUIStyle window = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		public static Color contentColor;

		public static bool Button(Rect position, string text) { return Host.Draw(text); }

		public static void Box(Rect position, string text) { Host.Draw(text); }
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) { return Host.Draw(text); }
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static void BeginArea(Rect screenRect) { }
		public static void BeginArea(Rect screenRect, GUIStyle style) { }
		public static void EndArea() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }

		// a click on an entry's caption selects that entry
		public static int SelectionGrid(int selected, string[] texts, int xCount)
		{
			int result = selected;
			for (int i = 0; i < texts.Length; i++)
			{
				if (Host.Draw(texts[i])) result = i;
			}
			return result;
		}
	}
}
