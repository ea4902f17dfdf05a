// Stand-in for the SmartFoxServer client library: rooms, users and the SFSObject that an "xml" reply carries.
using System.Collections;
using System.Collections.Generic;

namespace SmartFoxClientAPI.Data
{
	public class User
	{
		int id;
		string name;

		public User(int id, string name) { this.id = id; this.name = name; }

		public int GetId() { return id; }
		public string GetName() { return name; }
	}

	public class Room
	{
		int id;
		string name;
		Hashtable users = new Hashtable();

		public Room(int id, string name) { this.id = id; this.name = name; }

		public int GetId() { return id; }
		public string GetName() { return name; }

		// the users in the room, by id
		public Hashtable GetUserList() { return users; }

		public void AddUser(User user) { users[user.GetId()] = user; }
	}

	public class SFSObject
	{
		Dictionary<string, object> values = new Dictionary<string, object>();

		public string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) ? value as string : null;
		}
	}
}
