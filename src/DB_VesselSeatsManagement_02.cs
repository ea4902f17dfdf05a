using UnityEngine;

/// <summary>
/// A seat of the vessel: the conference seat's behaviour, through the vessel extension, with the seats
/// looked up by this seat's own tag ("chair" or "chair00").
/// </summary>
public class DB_VesselSeatsManagement_02 : DB_CfRoomSeatManagement
{
	public bool onChair00;			// the local player sits on the seat tagged chair00

	public DB_VesselSeatsManagement_02()
	{
		extensionName = "SIQ";
	}

	void Update()
	{
		if (CompareTag("chair00"))
		{
			onChair00 = seatBusy;
			StaticSwitches.onChair00 = onChair00;
		}
	}
}
