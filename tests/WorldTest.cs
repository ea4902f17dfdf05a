using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test runs on a fresh world scene of the example, driven as a user and the server would
public abstract class WorldTest : IDisposable
{
	protected StringWriter log = new StringWriter();

	protected WorldTest()
	{
		Host.Clear();
		SFSEvent.Reset();
		SmartFoxClient.Sent.Clear();
		foreach (FieldInfo f in typeof(StaticSwitches).GetFields())
		{
			f.SetValue(null, f.FieldType == typeof(string) ? (object)string.Empty : false);
		}
		StaticSwitches.display = true;
		foreach (Type t in new Type[] { typeof(DB_Centralize), typeof(DB_PersonalSpells_02), typeof(DB_MA_FugaceItems_02) })
		{
			t.GetField("levelCod", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, string.Empty);
		}
		Application.loadedLevel = 0;
		// a client whose culture writes decimals with a comma; the server writes them with a dot
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Console.SetOut(log);
		World.Build();
	}

	public void Dispose()
	{
		Host.Clear();
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
	}

	protected static GameObject Obj(string name)
	{
		return Host.SceneObjects().Find(go => go.name == name);
	}

	protected static T Get<T>(string name) where T : class { return Obj(name).GetComponent<T>(); }

	// joins room 5 with the other users given, then answers loDa with AvDa
	protected static void Login(string levelCode, string avatar = "M%A", params int[] others)
	{
		Room room = new Room(5, "Lobby");
		room.AddUser(new User(1, "Ann"));
		foreach (int id in others) room.AddUser(new User(id, "user" + id));
		SmartFox.Connection.JoinedRoom(room);
		Host.Frame();
		Server("AvDa%x%1%" + avatar + "%Ann%" + levelCode);
		Host.Frame();
	}

	protected static void Server(string message) { SFSEvent.DispatchExtensionResponse(message, "str"); }

	protected static void Key(string key)
	{
		Host.Press(key);
		Host.Frame();
	}

	// the click's frame, then one that draws what it changed
	protected static void Click(string caption)
	{
		Host.Click(caption);
		Host.Frame(2);
	}

	// the last message sent with that command, as "EXT CMD [params]", or null
	protected static string Sent(string command)
	{
		XtMessage found = SmartFoxClient.Sent.FindLast(m => m.command == command);
		return found == null ? null : found.ToString();
	}

	protected static int Count(string command) { return SmartFoxClient.Sent.FindAll(m => m.command == command).Count; }

	protected static GameObject Avatar() { return GameObject.FindGameObjectWithTag("localAvatar"); }
}
