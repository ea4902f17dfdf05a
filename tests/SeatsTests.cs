/*
 * Checks how the local player rides and sits in the ship and the conference room. This covers the
 * Floor, Base and Hatch triggers that parent the player to the Vessel, the UN LOCK and LOCK
 * buttons, conference and vessel seats, and the editor tool that names and equips chairs. Triggers
 * and chair clicks are driven with SendMessage. Remote users are seated by AuLi, UpAu, DlAu, StLi,
 * UpSt and DlSt messages, whose last two fields are the user id and the seat number. Conference
 * chairs carry two-digit names and send FIQ, while vessel chairs carry one digit and send SIQ.
 */
using UnityEngine;
using Xunit;

// the ship's triggers, the seats and the seat tool
public class SeatsTests : WorldTest
{
	[Fact]
	public void FloorCarriesThePlayerAndStopsSyncWhileStill()
	{
		// Enter then Stay parents the player to the Vessel. With the player still, the sender is
		// on after 140 frames and off after 20 more.
		Collider player = Get<Collider>("LocalPlayer");
		Obj("Floor").SendMessage("OnTriggerEnter", player);
		Obj("Floor").SendMessage("OnTriggerStay", player);
		Assert.Equal("Vessel", Obj("LocalPlayer").transform.parent.name);
		Host.Frame(140);
		Assert.True(Get<NetworkTransformSender>("LocalPlayer").enabled);
		Host.Frame(20);
		Assert.False(Get<NetworkTransformSender>("LocalPlayer").enabled);
		Host.SetAxis("Vertical", 1f);
		Host.Frame(2);
		// the switch-offs started while still do not act once the player moves
		for (int i = 0; i < 150; i++)
		{
			Assert.True(Get<NetworkTransformSender>("LocalPlayer").enabled);
			Host.Frame();
		}
		Host.SetAxis("Vertical", 0f);
		Host.Frame(20);
		// UN LOCK drops the parent and clears locked. After Stay, then Exit, then 200 frames, the
		// sender is back on and okForAttach is false.
		Click("UN LOCK");
		Assert.Null(Obj("LocalPlayer").transform.parent);
		Assert.False(Get<AttachPlayerOnFloor>("Floor").locked);
		Obj("Floor").SendMessage("OnTriggerStay", player);
		Obj("Floor").SendMessage("OnTriggerExit", player);
		Host.Frame(200);
		Assert.True(Get<NetworkTransformSender>("LocalPlayer").enabled);
		Assert.False(Get<AttachPlayerOnFloor>("Floor").okForAttach);
	}

	[Fact]
	public void FloorKeepsSyncOnWhileOnAChair()
	{
		Obj("Floor").SendMessage("OnTriggerStay", Get<Collider>("LocalPlayer"));
		// While isOnAnyChair is set, the Floor never turns the sender off and draws no UN LOCK
		// button, even after 200 frames.
		StaticSwitches.isOnAnyChair = true;
		Host.Frame(200);
		Assert.True(Get<NetworkTransformSender>("LocalPlayer").enabled);
		Assert.DoesNotContain("UN LOCK", Host.Captions);
	}

	/// <summary>
	/// Reads a public bool field by name from the trigger's script, found by type name:
	/// AttachPlayersOnBase for Base and AttachPlayersOnVessel for any other trigger. If the field
	/// is missing or not public, GetField returns null and the call throws.
	/// </summary>
	static bool Flag(string trigger, string field)
	{
		Component script = Obj(trigger).GetComponent(trigger == "Base" ? "AttachPlayersOnBase" : "AttachPlayersOnVessel");
		return (bool)script.GetType().GetField(field).GetValue(script);
	}

	[Fact]
	public void BaseAndHatchLockButtonsShowInTheTriggerAndUnlockReleases()
	{
		// Base and Hatch run the same steps. Entering sets okForAttach, UN LOCK frees a player the
		// Vessel carries, LOCK sets locked, and leaving clears okForAttach.
		foreach (string trigger in new string[] { "Base", "Hatch" })
		{
			Transform player = Obj("LocalPlayer").transform;
			Obj(trigger).SendMessage("OnTriggerEnter", Get<Collider>("LocalPlayer"));
			Assert.True(Flag(trigger, "okForAttach"));
			player.parent = Obj("Vessel").transform;
			Click("UN LOCK");
			Assert.Null(player.parent);
			Assert.False(Flag(trigger, "locked"));
			// a player whom the ship carries enters again and keeps the lock as it is
			player.parent = Obj("Vessel").transform;
			Obj(trigger).SendMessage("OnTriggerEnter", Get<Collider>("LocalPlayer"));
			Assert.False(Flag(trigger, "locked"));
			player.parent = null;
			Click("LOCK");
			Assert.True(Flag(trigger, "locked"));
			Obj(trigger).SendMessage("OnTriggerExit", Get<Collider>("LocalPlayer"));
			Assert.False(Flag(trigger, "okForAttach"));
		}
	}

	[Fact]
	public void SeatToolTagsNumbersAndEquipsTheChairs()
	{
		// Ten bare children named chair are added. One frame with isNumbered on gives the children
		// two-digit numbers such as chair09 and tags them CfSeat, and tags the group ChairGroup,
		// so no child keeps the bare name.
		for (int i = 0; i < 10; i++) new GameObject("chair").transform.parent = Obj("ChairsGroup_01").transform;
		GameObjectsAutomaticNamingAndTagging tool = Get<GameObjectsAutomaticNamingAndTagging>("ConferenceRoom");
		tool.isNumbered = true;
		Host.Frame();
		tool.isNumbered = false;
		Assert.Equal("ChairGroup", Obj("ChairsGroup_01").tag);
		Assert.Equal("CfSeat", Obj("chair12").tag);
		Assert.NotNull(Obj("chair09"));
		Assert.Null(Obj("chair"));
		// seats without a seat script are passed over and the lowering pass still runs
		tool.isAdjustingRotation = true;
		tool.rotationAdjustValues = new Vector3(0, 90, 0);
		tool.isLowering = true;
		// chair05 is renamed out of the pattern before the rotation and lowering pass. The test
		// expects it to be found as chair05 again after that frame.
		Obj("chair05").name = "CHAIR05";
		Host.Frame();
		Assert.NotNull(Obj("chair05"));
		// Two frames with the adding flags on must leave a single DB_CfRoomSeatManagement per
		// chair, a capsule of radius 0.3 and skin_B. chair00 gets the 0, 90, 0 rotation set
		// earlier, since isAdjustingRotation is still on.
		tool.isAddCapsCollider = true;
		tool.isAdjustCapsCollider = true;
		tool.isAddingComponent = true;
		Host.Frame(2);
		Assert.Equal(0.3f, Get<CapsuleCollider>("chair11").radius);
		Assert.Equal("skin_B", Get<DB_CfRoomSeatManagement>("chair11").gSkin.name);
		Assert.Equal(new Vector3(0, 90, 0), Get<DB_CfRoomSeatManagement>("chair00").rotationOnChair);
		Assert.Single(Obj("chair11").GetComponents<DB_CfRoomSeatManagement>());
		tool.isAddCapsCollider = false;
		// With the add flag off and the remove flag on, one frame takes the capsule away.
		tool.isRemovingCapsCollider = true;
		Host.Frame();
		Assert.Null(Get<CapsuleCollider>("chair11"));
	}

	[Fact]
	public void ConferenceChairSeatsMeAndOffSeatFreesMe()
	{
		// Clicking chair01 sends AdSt with the seat number as written in the name and True. It
		// parents the player, tags it passenger and turns off its move script. Off Seat undoes
		// each step and sends DlSt with False.
		Obj("chair01").SendMessage("OnMouseDown");
		GameObject player = Obj("LocalPlayer");
		Assert.Equal("FIQ AdSt [01, True]", Sent("AdSt"));
		Assert.Equal("chair01", player.transform.parent.name);
		Assert.Equal("passenger", player.tag);
		Assert.True(StaticSwitches.isOnAnyChair);
		Assert.False(player.GetComponent<MAv_UniversalMove_01>().enabled);
		Host.Frame();
		Click("Off Seat");
		Assert.Equal("FIQ DlSt [01, False]", Sent("DlSt"));
		Assert.Null(player.transform.parent);
		Assert.Equal("Player", player.tag);
		Assert.False(StaticSwitches.isOnAnyChair);
		Assert.True(player.GetComponent<MAv_UniversalMove_01>().enabled);
		// quitting frees the seat held, once
		Obj("chair02").SendMessage("OnMouseDown");
		Host.Quit();
		Assert.Equal("FIQ DlSt [02, False]", Sent("DlSt"));
		Assert.Equal(2, Count("DlSt"));
	}

	[Fact]
	public void ServerSeatsAndUnseatsRemoteAuditors()
	{
		// AuLi seats remote_7 on chair02, turns off its receiver and marks the seat taken. DlAu
		// reverses all three.
		Login("111111", "M%A", 7, 8);
		Server("AuLi%x%7%02");
		Assert.Equal("chair02", Obj("remote_7").transform.parent.name);
		Assert.False(Get<NetworkTransformReceiver>("remote_7").enabled);
		Assert.True(Get<DB_CfRoomSeatManagement>("chair02").occupiedSeat);
		Server("UpAu%x%8%01");
		Assert.Equal("chair01", Obj("remote_8").transform.parent.name);
		Server("DlAu%x%7%02");
		Assert.Null(Obj("remote_7").transform.parent);
		Assert.True(Get<NetworkTransformReceiver>("remote_7").enabled);
		Assert.False(Get<DB_CfRoomSeatManagement>("chair02").occupiedSeat);
	}

	[Fact]
	public void TakenSeatAndMyOwnUpdateAreLeftAlone()
	{
		Login("111111", "M%A", 7);
		// With chair01 taken by remote_7, the click sends nothing and leaves the player free. UpAu
		// and UpSt naming the local id 1 are ignored, so neither chair00 nor vessel chair1 is
		// marked taken.
		Server("AuLi%x%7%01");
		Obj("chair01").SendMessage("OnMouseDown");
		Assert.Null(Sent("AdSt"));
		Assert.Null(Obj("LocalPlayer").transform.parent);
		Server("UpAu%x%1%00");
		Assert.False(Get<DB_CfRoomSeatManagement>("chair00").occupiedSeat);
		Server("UpSt%x%1%1");
		Assert.False(Get<DB_VesselSeatsManagement_02>("chair1").occupiedSeat);
	}

	[Fact]
	public void VesselTakesItsPoseAndSeatsRemotePassengers()
	{
		Login("111111", "M%A", 7, 8);
		// VesPo places the Vessel from the fields after v. 1.5 is read with a dot although the
		// culture is de-DE.
		Server("VesPo%x%v%1.5%2%3%0%0%0%1");
		Assert.Equal(new Vector3(1.5f, 2, 3), Obj("Vessel").transform.position);
		Server("StLi%x%7%1");
		Assert.Equal("chair1", Obj("remote_7").transform.parent.name);
		// UpSt snaps remote_8 onto chair2's position, and 160 frames later its receiver is off.
		Server("UpSt%x%8%2");
		Assert.Equal("chair2", Obj("remote_8").transform.parent.name);
		Assert.Equal(Obj("chair2").transform.position, Obj("remote_8").transform.position);
		Host.Frame(160);
		Assert.False(Get<NetworkTransformReceiver>("remote_8").enabled);
		Server("DlSt%x%7%1");
		Assert.Null(Obj("remote_7").transform.parent);
		Assert.False(Get<DB_VesselSeatsManagement_02>("chair1").occupiedSeat);
		// once destroyed, the script no longer answers the server
		Object.Destroy(Get<DB_FlyShipCentralCommand>("Vessel"));
		Host.Frame();
		Server("VesPo%x%v%4%5%6%0%0%0%1");
		Assert.Equal(new Vector3(1.5f, 2, 3), Obj("Vessel").transform.position);
	}

	[Fact]
	public void SittingOnChairZeroSetsOnChair00()
	{
		// chair0 sends SIQ AdSt with seat 0. After a frame both the seat's onChair00 and the
		// static onChair00 are set, and Off Seat clears the static one.
		Obj("chair0").SendMessage("OnMouseDown");
		Assert.Equal("SIQ AdSt [0, True]", Sent("AdSt"));
		Host.Frame();
		Assert.True(Get<DB_VesselSeatsManagement_02>("chair0").onChair00);
		Assert.True(StaticSwitches.onChair00);
		Click("Off Seat");
		Assert.Equal("SIQ DlSt [0, False]", Sent("DlSt"));
		Assert.False(StaticSwitches.onChair00);
	}
}
