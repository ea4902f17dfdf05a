using UnityEngine;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;

/// <summary>
/// Makes the other users of the room appear, as remote_ and their id.
/// </summary>
public class DB_PlayerSpawnController_02 : MonoBehaviour
{
	public GameObject remotePlayerPrefab;

	public void SpawnRemotePlayers()
	{
		SmartFoxClient smartFox = SmartFox.Connection;
		Room room = smartFox.GetActiveRoom();
		foreach (User user in room.GetUserList().Values)
		{
			if (user.GetId() != smartFox.myUserId)
			{
				GameObject remote = (GameObject)Instantiate(remotePlayerPrefab, remotePlayerPrefab.transform.position, remotePlayerPrefab.transform.rotation);
				remote.name = "remote_" + user.GetId();
			}
		}
	}
}
