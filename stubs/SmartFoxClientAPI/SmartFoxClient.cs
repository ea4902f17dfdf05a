// Stand-in for the SmartFoxServer client library. Nothing answers by itself: every sent message is recorded
// in Sent (and printed in debug), and the host or a test speaks for the server through SFSEvent and JoinedRoom.
using System;
using System.Collections;
using System.Collections.Generic;
using SmartFoxClientAPI.Data;

namespace SmartFoxClientAPI
{
	public class XtMessage
	{
		public string extension;
		public string command;
		public ArrayList parameters;

		public override string ToString()
		{
			List<string> values = new List<string>();
			foreach (object p in parameters) values.Add(Convert.ToString(p, System.Globalization.CultureInfo.InvariantCulture));
			return extension + " " + command + " [" + string.Join(", ", values) + "]";
		}
	}

	public class SmartFoxClient
	{
		public static List<XtMessage> Sent = new List<XtMessage>();
		public bool runInQueueMode;
		public int myUserId = -1;
		public bool debug;
		public bool connected = true;
		Room activeRoom;

		public SmartFoxClient(bool debug) { this.debug = debug; }

		public void SendXtMessage(string xtName, string cmd, ArrayList paramObj, string type)
		{
			XtMessage message = new XtMessage { extension = xtName, command = cmd, parameters = new ArrayList(paramObj) };
			Sent.Add(message);
			if (debug) Console.WriteLine("[SFS] sent " + message);
		}

		public Room GetActiveRoom() { return activeRoom; }

		public void Disconnect() { connected = false; }

		// the server put this client in the room
		public void JoinedRoom(Room room)
		{
			activeRoom = room;
			SFSEvent.DispatchJoinRoom(room);
		}

		// the server says that a user left the active room
		public void UserLeft(int userId, string userName)
		{
			activeRoom.GetUserList().Remove(userId);
			SFSEvent.DispatchUserLeaveRoom(activeRoom.GetId(), userId, userName);
		}
	}

	public static class SFSEvent
	{
		public delegate void OnExtensionResponseDelegate(object data, string type);
		public delegate void OnJoinRoomDelegate(Room room);
		public delegate void OnUserLeaveRoomDelegate(int roomId, int userId, string userName);

		public static event OnExtensionResponseDelegate onExtensionResponse;
		public static event OnJoinRoomDelegate onJoinRoom;
		public static event OnUserLeaveRoomDelegate onUserLeaveRoom;

		// the server's reply: a '%' string for "str"
		public static void DispatchExtensionResponse(object data, string type)
		{
			if (onExtensionResponse != null) onExtensionResponse(data, type);
		}

		public static void DispatchJoinRoom(Room room)
		{
			if (onJoinRoom != null) onJoinRoom(room);
		}

		public static void DispatchUserLeaveRoom(int roomId, int userId, string userName)
		{
			if (onUserLeaveRoom != null) onUserLeaveRoom(roomId, userId, userName);
		}

		// drops every handler, for a new session
		public static void Reset()
		{
			onExtensionResponse = null;
			onJoinRoom = null;
			onUserLeaveRoom = null;
		}
	}
}
