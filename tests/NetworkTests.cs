/*
 * Drives the network side of the world through server string messages, clicks and keys: login with
 * loDa and AvDa, the centralize list and its Rctr moves, the management keys, and the personal
 * spells. Each test starts on WorldTest's fresh scene. It feeds Server messages shaped as
 * command%x%fields and reads back what the client sent through Sent and Count, which match on the
 * command name alone. Login makes the local user id 1, named Ann. Messages carrying id 1 therefore
 * speak of the local player, and any other id N of a remote_N object.
 */
using UnityEngine;
using Xunit;

// login, centralizing, management and personal spells
public class NetworkTests : WorldTest
{
	[Fact]
	public void JoiningAsksLoDaAndAvDaCreatesMyAvatarAndTheOthers()
	{
		// Room 5 holds Ann and user7. AvDa with F%C is expected to pick the guildeF prefab under
		// LocalPlayer, while only the other user gets a remote object.
		Login("001", "F%C", 7);
		Assert.Equal("AIQ loDa []", Sent("loDa"));
		Assert.Equal("LocalPlayer", Obj("guildeF(Clone)").transform.parent.name);
		Assert.Equal("F", StaticSwitches.avatarGenre);
		Assert.Equal("001", StaticSwitches.levelCode);
		Assert.Equal("Humanoid", Obj("remote_7").tag);
		Assert.Null(Obj("remote_1"));
		// A second AvDa for the local id, sent after the avatar exists, is expected to build
		// nothing more.
		Server("AvDa%x%1%F%A%Ann%001");
		Assert.Null(Obj("unitaryF(Clone)"));
	}

	[Fact]
	public void UnknownAvatarTypeFallsBackToTheHordePrefab()
	{
		Login("001", "M%Z");
		Assert.Equal("LocalPlayer", Obj("hordM(Clone)").transform.parent.name);
	}

	[Fact]
	public void UnknownGenderCreatesNoAvatarButSpawnsTheOthers()
	{
		Login("001", "X%A", 7);
		Assert.Null(Avatar());
		Assert.NotNull(Obj("remote_7"));
	}

	[Fact]
	public void CentralizeListsTheOthersAndPullsTheOneChosen()
	{
		Login("01Reg03");
		Host.Frame(50);
		Click("Centr On");
		Assert.Equal("CIQ Ctr []", Sent("Ctr"));
		// Each Cent reply adds one name. Ann carries the local id 1 and is expected to stay off
		// the list.
		Server("Cent%x%Bob%7%5%2");
		Server("Cent%x%Ann%1%5%2");
		Host.Frame();
		Assert.Contains("Bob", Host.Captions);
		Assert.DoesNotContain("Ann", Host.Captions);
		// The loaded level is set to 2 before the click. The Src params are cut at the bracket and
		// split on ", ", and the fields at 1, 3, 4 and 5 are checked; 7 and 5 come from Bob's Cent
		// reply.
		Application.loadedLevel = 2;
		Click("Bob");
		string[] src = Sent("Src").Split('[')[1].TrimEnd(']').Split(", ");
		Assert.Equal(new string[] { "0", "7", "5", "3" }, new string[] { src[1], src[3], src[4], src[5] });
		Click("Centr Off");
		Assert.DoesNotContain("Bob", Host.Captions);
	}

	[Fact]
	public void CentralizeShowsOnlyForItsLevelsAndMovesOnlyMe()
	{
		Login("123456");
		Host.Frame(50);
		Assert.DoesNotContain("Centr On", Host.Captions);
		// The Rctr naming id 9 leaves the player at the origin, and the one naming id 1 moves it.
		// The test culture is de-DE, which writes a comma, so reading 3.5 written with a dot shows
		// the parse does not follow the current culture.
		Server("Rctr%x%3%0%4%9%5%0");
		Assert.Equal(Vector3.zero, Obj("LocalPlayer").transform.position);
		Server("Rctr%x%3.5%0%4%1%5%0");
		Assert.Equal(new Vector3(3.5f, 0, 4), Obj("LocalPlayer").transform.position);
		Assert.True(StaticSwitches.activated);
		// once destroyed, the script no longer answers the server
		Object.Destroy(Get<DB_Centralize>("LocalPlayer"));
		Host.Frame();
		Server("Rctr%x%7%0%4%1%5%0");
		Assert.Equal(new Vector3(3.5f, 0, 4), Obj("LocalPlayer").transform.position);
	}

	[Fact]
	public void ManagementKeysSendTheirCommands()
	{
		// Right alt alone sends nothing. Holds stay in force, so once insert is added, f1 to f6
		// send the six commands in order. The total of six shows the first f1 sent nothing.
		Host.Hold("right alt");
		Key("f1");
		Assert.Null(Sent("rzall"));
		Host.Hold("insert");
		string[] commands = { "rzall", "rzup", "rzgsi", "rzst", "rzvp", "rzsh" };
		for (int i = 0; i < commands.Length; i++)
		{
			Key("f" + (i + 1));
			Assert.Equal("MIQ " + commands[i] + " []", Sent(commands[i]));
		}
		Assert.Equal(6, SmartFoxClientAPI.SmartFoxClient.Sent.Count);
	}

	[Fact]
	public void RzVpResetsTheVesselOrThePlayerOnChairZero()
	{
		Server("RzVp%x%1.5%2%3%0%0%0%1");
		Assert.Equal(new Vector3(1.5f, 2, 3), Obj("Vessel").transform.position);
		// Once seated on chair0, the same RzVp moves the player instead and leaves the vessel
		// where the first one put it.
		Obj("chair0").SendMessage("OnMouseDown");
		Host.Frame();
		Server("RzVp%x%5%5%5%0%0%0%1");
		Assert.Equal(new Vector3(5, 5, 5), Obj("LocalPlayer").transform.position);
		Assert.Equal(new Vector3(1.5f, 2, 3), Obj("Vessel").transform.position);
	}

	[Fact]
	public void RzShFreesMeRearmsTheRayAndDestroysShuttles()
	{
		GameObject player = Obj("LocalPlayer");
		GameObject other = new GameObject("Other");
		other.tag = "myShuttle";
		// The Shuttle becomes a child of the player, and a second object carries the myShuttle
		// tag. Both are checked only after a frame, because Unity's Destroy takes effect at the
		// end of the frame.
		Obj("Shuttle").transform.parent = player.transform;
		player.tag = "passenger";
		player.GetComponent<NetworkTransformSender>().enabled = false;
		StaticSwitches.isOnAnyChair = true;
		Server("RzSh%x");
		Assert.Equal("Player", player.tag);
		Assert.True(player.GetComponent<NetworkTransformSender>().enabled);
		Assert.False(StaticSwitches.isOnAnyChair);
		Assert.True(player.GetComponent<DB_PersonalSpells_02>().readyToFire);
		Host.Frame();
		Assert.Null(Obj("Shuttle"));
		Assert.Null(Obj("Other"));
	}

	[Fact]
	public void AuraTogglesAndSpRepliesCreateAndDeleteIt()
	{
		Login("111111", "M%A", 7);
		// The first Aura click sends AdTSp with 141 and an empty target, and the second sends
		// DlSp. Sp with owner 1 belongs to the local player, so the clone goes under LocalPlayer.
		// DSp needs a frame before the clone is gone.
		Click("Aura");
		Assert.Equal("PIJ AdTSp [141, ]", Sent("AdTSp"));
		Click("Aura");
		Assert.Equal("PIJ DlSp [141]", Sent("DlSp"));
		Server("Sp%x%141%1%Ann%z");
		Assert.Equal("LocalPlayer", Obj("141(Clone)").transform.parent.name);
		Assert.Equal(1, Get<MA_SpellOwner>("141(Clone)").ownerCode);
		Server("DSp%x%141%1%Ann");
		Host.Frame();
		Assert.Null(Obj("141(Clone)"));
		// once destroyed, the script no longer answers the server
		Object.Destroy(Get<DB_PersonalSpells_02>("LocalPlayer"));
		Host.Frame();
		Server("Sp%x%141%1%Ann%z");
		Assert.Null(Obj("141(Clone)"));
	}

	[Fact]
	public void SpellRightsFollowTheLevelCode()
	{
		Login("01Reg01");
		Assert.DoesNotContain("Ray Off", Host.Captions);
		Click("Aura");
		Assert.Equal(1, Count("AdTSp"));
		DB_DefineLocalPlayer_02 define = Get<DB_DefineLocalPlayer_02>("LocalPlayer");
		// With an empty level code the toggle still runs and sends DlSp. With 999 the click sends
		// no AdTSp. 111111 brings the Ray Off button within a frame.
		define.levCode = string.Empty;
		Click("Aura");
		Assert.Equal(1, Count("DlSp"));
		define.levCode = "999";
		Click("Aura");
		Assert.Equal(1, Count("AdTSp"));
		define.levCode = "111111";
		Host.Frame();
		Assert.Contains("Ray Off", Host.Captions);
	}

	[Fact]
	public void FugaceSpellIsDeletedByItsTimerAndNeverToggled()
	{
		Login("111111");
		DB_PersonalSpells_02 spells = Get<DB_PersonalSpells_02>("LocalPlayer");
		// A fugace spell sends AdTSp on each click and never DlSp from a click. Fifty frames past
		// its one-second timer, both are deleted and readyToFire is cleared.
		spells.fugace_01 = true;
		spells.time_01 = 1f;
		spells.readyToFire = true;
		Click("Aura");
		Click("Aura");
		Assert.Equal(2, Count("AdTSp"));
		Assert.Null(Sent("DlSp"));
		Host.Frame(50);
		Assert.Equal(2, Count("DlSp"));
		Assert.False(spells.readyToFire);
	}

	[Fact]
	public void RayArmsFiresAtARemoteStretchesAndIsDeletedWhenTheTargetLeaves()
	{
		Login("111111", "M%A", 7);
		// remote_7 sits 10 units along z from the player at the origin, so the ray's z scale of 10
		// matches that gap. Only UserLeft for the target id 7 sends DlSp; id 8 does not.
		Obj("remote_7").transform.position = new Vector3(0, 0, 10);
		Click("Ray Off");
		Assert.True(Get<DB_PersonalSpells_02>("LocalPlayer").readyToFire);
		Assert.Contains("Ray On", Host.Captions);
		Click("Aura");
		Get<DB_PersonalSpells_02>("LocalPlayer").MessageFromRemote("shoot", "7");
		Assert.Equal("PIJ AdTSp [150, 7]", Sent("AdTSp"));
		Server("Sp%x%150%1%Ann%7");
		Host.Frame();
		Assert.Equal(10f, Obj("150(Clone)").transform.localScale.z, 3);
		SmartFoxClientAPI.SmartFoxClient connection = SmartFox.Connection;
		connection.UserLeft(8, "user8");
		Assert.Null(Sent("DlSp"));
		connection.UserLeft(7, "user7");
		Assert.Equal("PIJ DlSp [150]", Sent("DlSp"));
	}

	[Fact]
	public void SpFromARemoteOwnerGoesOnThatRemoteOnly()
	{
		Login("111111", "M%A", 7);
		// Sp from owner 7 targeting id 1 parents the clone on remote_7 and sets spellToMe. The
		// SpLi that follows names the local owner and adds no second AvSpell.
		Server("Sp%x%141%7%Bob%1");
		Assert.Equal("remote_7", Obj("141(Clone)").transform.parent.name);
		Assert.Single(GameObject.FindGameObjectsWithTag("AvSpell"));
		Assert.True(Get<DB_PersonalSpells_02>("LocalPlayer").spellToMe);
		Server("SpLi%x%150%1%Ann%z");
		Assert.Single(GameObject.FindGameObjectsWithTag("AvSpell"));
	}
}
