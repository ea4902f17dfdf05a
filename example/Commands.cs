/*
 * Main builds the scene once and passes each input line to Run, which splits it with Split and
 * acts on the first word. Keys, axes, the mouse, clicks and frames go to Host. Touches and trigger
 * contacts are sent as messages to named objects. Server replies and room changes go through
 * SFSEvent and SmartFox.Connection. Reading and writing script members goes through Target, Value,
 * Set and Call by reflection. An exception inside a command is printed, and the loop goes on until
 * quit or the end of input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;
using UnityEngine;

/// <summary>
/// The start: builds the world scene, then runs the commands read from standard input, one a line, playing
/// Unity's part and speaking for the server.
/// </summary>
public static class Commands
{
	public static void Main()
	{
		World.Build();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (!Run(line)) break;
		}
	}

	// false once the line says quit
	public static bool Run(string line)
	{
		List<string> words = Split(line);
		// A blank line, or one whose first word starts with #, is skipped as a comment.
		if (words.Count == 0 || words[0].StartsWith("#")) return true;
		// rest is the text after the first word, so "click Log in" passes the caption "Log in"
		// without quotes.
		string rest = line.Trim().Substring(words[0].Length).Trim();
		try
		{
			switch (words[0])
			{
				// "frame" alone runs one frame and "frame 5" runs five.
				case "frame": Host.Frame(words.Count > 1 ? int.Parse(words[1]) : 1); break;
				// Press marks the key down and held, and Host.Step releases it at the end of the
				// frame run here, so it counts as pressed for exactly one frame; "hold" keeps it
				// held until "release".
				case "key": Host.Press(rest); Host.Frame(); break;
				case "hold": Host.Hold(rest); break;
				case "release": Host.Release(rest); break;
				case "axis": Host.SetAxis(words[1], Number(words[2])); break;
				case "mouse":
					Host.SetMouse(Number(words[1]), Number(words[2]));
					// "mouse 10 20 0 down" also presses button 0, and any fifth word other than
					// down releases it.
					if (words.Count > 4) Host.SetMouseButton(int.Parse(words[3]), words[4] == "down");
					break;
				// Host.Step forgets the click at the end of each frame, so the frame must run here
				// for the click to count.
				case "click": Host.Click(rest); Host.Frame(); break;
				case "buttons": Console.WriteLine(string.Join(" | ", Host.Captions)); break;
				case "touch": Find(words[1]).SendMessage("OnMouseDown"); break;
				case "enter":
				case "stay":
				case "exit":
					string message = words[0] == "enter" ? "OnTriggerEnter" : words[0] == "stay" ? "OnTriggerStay" : "OnTriggerExit";
					Find(words[1]).SendMessage(message, Find(words[2]).GetComponent<Collider>());
					break;
				case "server": SFSEvent.DispatchExtensionResponse(rest, "str"); break;
				case "join":
					// The words are join ROOMID ROOMNAME followed by pairs of user id and name,
					// with the local user added first as myUserId; in "join 5 Lobby 2 Bob 3" Bob
					// is added and the unpaired 3 is ignored.
					Room room = new Room(int.Parse(words[1]), words[2]);
					room.AddUser(new User(SmartFox.Connection.myUserId, "me"));
					for (int i = 3; i + 1 < words.Count; i += 2) room.AddUser(new User(int.Parse(words[i]), words[i + 1]));
					SmartFox.Connection.JoinedRoom(room);
					break;
				case "left": SmartFox.Connection.UserLeft(int.Parse(words[1]), words[2]); break;
				case "set": Set(words); break;
				case "call": Call(words); break;
				case "show":
					// "show scene" lists every scene object, inactive ones included.
					if (words[1] == "scene") foreach (GameObject go in Host.SceneObjects()) Show(go);
					else Show(Find(words[1]));
					break;
				case "quit": Host.Quit(); return false;
				default: Console.WriteLine("unknown command " + words[0]); break;
			}
		}
		catch (HostError e)
		{
			Console.WriteLine(e.Message);
		}
		catch (ArgumentOutOfRangeException)
		{
			// Indexing past the end of the word list throws ArgumentOutOfRangeException, so a
			// command with too few words lands here.
			Console.WriteLine("missing words: " + line);
		}
		catch (FormatException)
		{
			// int.Parse, float.Parse and bool.Parse throw FormatException on text they cannot
			// read.
			Console.WriteLine("bad value: " + line);
		}
		catch (Exception e)
		{
			// a script's exception is logged and the next command runs, as in Unity
			if (e is TargetInvocationException) e = e.InnerException;
			Console.WriteLine(e.GetType().Name + ": " + e.Message);
		}
		return true;
	}

	/// <summary>
	/// HostError is for errors that the commands raise themselves; only its message is printed,
	/// without the type name.
	/// </summary>
	class HostError : Exception
	{
		public HostError(string message) : base(message) { }
	}

	// words split by spaces, "quoted words" kept whole
	static List<string> Split(string line)
	{
		List<string> words = new List<string>();
		// After splitting on quotes, even parts are outside quotes and are split on blanks, while
		// odd parts are kept whole: `set A "B.c" "x y"` gives set, A, B.c and x y. An unclosed
		// quote keeps the rest of the line as one word.
		string[] parts = line.Trim().Split('"');
		for (int i = 0; i < parts.Length; i++)
		{
			if (i % 2 == 1) words.Add(parts[i]);
			else words.AddRange(parts[i].Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
		}
		return words;
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on every machine.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// an object by name, inactive ones included
	static GameObject Find(string name)
	{
		// If two objects share a name, the first in the scene list wins.
		foreach (GameObject go in Host.SceneObjects())
		{
			if (go.name == name) return go;
		}
		throw new HostError("no object " + name);
	}

	// the target of COMPONENT.MEMBER on OBJECT; StaticSwitches for the switches
	static object Target(string objectName, string componentName, out Type type)
	{
		// StaticSwitches has only static members, so a null target with its type is enough for the
		// reflection calls, and componentName is ignored here.
		if (objectName == "StaticSwitches")
		{
			type = typeof(StaticSwitches);
			return null;
		}
		GameObject go = Find(objectName);
		// GameObject and Transform are matched directly; any other name is looked up as a
		// component type name.
		object target = componentName == "GameObject" ? (object)go : componentName == "Transform" ? go.transform : go.GetComponent(componentName);
		if (target == null) throw new HostError("no component " + componentName + " on " + objectName);
		type = target.GetType();
		return target;
	}

	static void Set(List<string> words)
	{
		// words[2] has the form COMPONENT.MEMBER, as in "set StaticSwitches StaticSwitches.display
		// false".
		string[] member = words[2].Split('.');
		Type type;
		object target = Target(words[1], member[0], out type);
		// Only public members are found, static ones included so that StaticSwitches works.
		BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
		FieldInfo field = type.GetField(member[1], flags);
		PropertyInfo property = type.GetProperty(member[1], flags);
		// A field is preferred when a property of the same name also exists.
		if (field != null) field.SetValue(target, Value(field.FieldType, words[3]));
		else if (property != null) property.SetValue(target, Value(property.PropertyType, words[3]));
		else throw new HostError("no member " + member[1] + " on " + member[0]);
	}

	static void Call(List<string> words)
	{
		string[] member = words[2].Split('.');
		Type type;
		object target = Target(words[1], member[0], out type);
		int count = words.Count - 3;
		// The first public method that GetMethods returns with this name and this number of
		// arguments is used. A void method returns null, so nothing is printed for it.
		foreach (MethodInfo method in type.GetMethods())
		{
			ParameterInfo[] parameters = method.GetParameters();
			if (method.Name != member[1] || parameters.Length != count) continue;
			object[] args = new object[count];
			for (int i = 0; i < count; i++) args[i] = Value(parameters[i].ParameterType, words[3 + i]);
			object result = method.Invoke(target, args);
			if (result != null) Console.WriteLine(result);
			return;
		}
		throw new HostError("no member " + member[1] + " on " + member[0]);
	}

	// a typed value: number, bool, text, enum, "x,y,z", or an object by name
	static object Value(Type type, string text)
	{
		// The primitive types are tried before "null", so for a string parameter the word null
		// stays the text "null". A Vector3 is written "1,2.5,0", and enum names match without
		// regard to case.
		if (type == typeof(string)) return text;
		if (type == typeof(bool)) return bool.Parse(text);
		if (type == typeof(int)) return int.Parse(text);
		if (type == typeof(float)) return Number(text);
		if (type.IsEnum) return Enum.Parse(type, text, true);
		if (type == typeof(Vector3))
		{
			string[] v = text.Split(',');
			return new Vector3(Number(v[0]), Number(v[1]), Number(v[2]));
		}
		if (text == "null") return null;
		// Any other type is read as an object name: the object itself, its Transform, or its
		// component named by the type's name.
		GameObject go = Find(text);
		if (type == typeof(GameObject)) return go;
		if (type == typeof(Transform)) return go.transform;
		return go.GetComponent(type.Name);
	}

	static void Show(GameObject go)
	{
		List<string> components = new List<string>();
		foreach (Component c in go.GetComponents<Component>())
		{
			if (c is Transform) continue;
			// Disabled behaviours and colliders are marked (off); the Transform is left out of the
			// list.
			bool off = (c is Behaviour && !((Behaviour)c).enabled) || (c is Collider && !((Collider)c).enabled);
			string text = c is TextMesh ? " \"" + ((TextMesh)c).text + "\"" : string.Empty;
			components.Add(c.GetType().Name + (off ? " (off)" : string.Empty) + text);
		}
		Transform parent = go.transform.parent;
		Console.WriteLine(go.name + " [" + go.tag + "] " + (go.activeInHierarchy ? "active" : "inactive")
			+ " parent " + (parent != null ? parent.name : "-") + " at " + go.transform.position + " rotation " + go.transform.eulerAngles
			+ " : " + string.Join(", ", components));
	}
}
