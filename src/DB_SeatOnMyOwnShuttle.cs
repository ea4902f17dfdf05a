using UnityEngine;

/// <summary>
/// On the PilotSeat child of a shuttle that the local player flies.
/// </summary>
public class DB_SeatOnMyOwnShuttle : MonoBehaviour
{
	// lets the local player go, as Off Seat does on a chair
	public void MakeThePlayerFree()
	{
		GameObject localPlayer = GameObject.Find("LocalPlayer");
		transform.parent.parent = null;
		localPlayer.tag = "Player";
		localPlayer.GetComponent<MAv_UniversalMove_01>().enabled = true;
		localPlayer.GetComponent<NetworkTransformSender>().enabled = true;
		StaticSwitches.isOnAnyChair = false;
	}
}
