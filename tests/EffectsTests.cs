/*
 * Drives the game through the WorldTest helpers: each test logs in with a level code, presses
 * keys, feeds server replies, and checks the messages sent and the objects left in the scene. Keys
 * toggle effect slots and send AdIt or DlIt, while It, DIt, ItLi, Out and Cln replies create or
 * stop effect clones named after their code. Clones disappear only after Host.Frame, because
 * Destroy waits for the end of the frame. Other tests check which level codes grant which keys,
 * the helmet's attachment point moving from chest to head, and the lines Commands.Run accepts.
 */
using UnityEngine;
using Xunit;
using ZENDANOR.SCIFI.MALE;
using ZENDANOR.SCIFI.MALE.CONSTANTS;

// the keyboard effects, the helmet, and the start's command lines
public class EffectsTests : WorldTest
{
	[Fact]
	public void ShortcutTogglesItsEffectAndRepliesCreateAndRemoveIt()
	{
		Login("111111");
		Assert.Equal("IIQ gtIt []", Sent("gtIt"));
		Key("c");
		Assert.Equal("IIQ AdIt [01, True, 0, 0, 0, 0, 0, 0, 1]", Sent("AdIt"));
		Key("c");
		Assert.Equal("IIQ DlIt [01]", Sent("DlIt"));
		// After Create come the effect code 01, the position 1.5, 2, 3, four more numbers, then
		// owner code 7 and name Bob, which the clone's MA_SpellOwner keeps.
		Server("It%x%Create%01%1.5%2%3%0%0%0%1%7%Bob");
		Assert.Equal(new Vector3(1.5f, 2, 3), Obj("01(Clone)").transform.position);
		Assert.Equal(7, Get<MA_SpellOwner>("01(Clone)").ownerCode);
		Server("DIt%x%Stop%01%7%Bob");
		// The stop reply only schedules the destroy, so the frame must end before the clone reads
		// as null.
		Host.Frame();
		Assert.Null(Obj("01(Clone)"));
		Server("It%x%Create%54%0%0%0%0%0%0%1%7%Bob");
		Server("DIt%x%Stop%54%7%Bob");
		Host.Frame();
		Assert.Null(Obj("54(Clone)"));
		Assert.Null(Obj("50(Clone)"));
		Server("ItLi%x%02%4.5%5%6%0%0%0%1%8%Cy");
		Assert.Equal(new Vector3(4.5f, 5, 6), Obj("02(Clone)").transform.position);
		Key("m");
		Assert.Equal("IIQ ClDB [False]", Sent("ClDB"));
		Host.Quit();
		// Quitting sends ClDB again, after the one from the m key, then sends Out.
		Assert.Equal(2, Count("ClDB"));
		Assert.Equal("IIQ Out []", Sent("Out"));
		// once destroyed, the script no longer answers the server
		Object.Destroy(Avatar());
		Host.Frame();
		Server("It%x%Create%01%0%0%0%0%0%0%1%7%Bob");
		Assert.Null(Obj("01(Clone)"));
	}

	[Fact]
	public void EffectRightsFollowTheLevelCodeAndAFreeKeyboard()
	{
		Login("123456");
		Host.Hold("right shift");
		Key("1");
		Host.Release("right shift");
		Assert.Null(Sent("AdIt"));
		// With the GUI's enter flag false, c sends no AdIt; once it is true again, c sends one.
		Get<DB_GlobalGUI_00>("NetworkController").enter = false;
		Key("c");
		Assert.Null(Sent("AdIt"));
		Get<DB_GlobalGUI_00>("NetworkController").enter = true;
		Key("c");
		Assert.Equal(1, Count("AdIt"));
		Key("m");
		// On 123456, m sends no ClDB, while on 111111 it does.
		Assert.Null(Sent("ClDB"));
	}

	[Fact]
	public void RegisteredLevelMapsAltBToItsOwnCode()
	{
		Login("01Reg05");
		Host.Hold("left alt");
		Key("b");
		// On 01Reg05, left alt with b sends effect code 105.
		Assert.StartsWith("IIQ AdIt [105,", Sent("AdIt"));
	}

	[Fact]
	public void EmptyLevelCodeAllowsNoEffect()
	{
		Login(string.Empty);
		Key("c");
		Assert.Null(Sent("AdIt"));
	}

	[Fact]
	public void EachCodeTogglesItsOwnSlot()
	{
		Login("111111");
		Key("k");
		Assert.StartsWith("IIQ AdIt [04,", Sent("AdIt"));
		Key("n");
		Assert.StartsWith("IIQ AdIt [05,", Sent("AdIt"));
		Key("c");
		Key("o");
		Assert.StartsWith("IIQ AdIt [09,", Sent("AdIt"));
		// 2 alone, and left alt with 2 or 9, toggle one code each; left alt with v or b none, on a
		// level that maps them to none
		Key("2");
		Host.Hold("left alt");
		foreach (string key in new string[] { "2", "v", "9", "b" }) Key(key);
		Assert.Equal(new string[] { "04", "05", "01", "09", "82", "32", "39" }, SmartFoxClientAPI.SmartFoxClient.Sent.FindAll(m => m.command == "AdIt").ConvertAll(m => (string)m.parameters[0]));
		Assert.Null(Sent("DlIt"));
	}

	[Fact]
	public void OutAndClnRemoveTheOwnersEffectsAndClnResetsEverySlot()
	{
		Login("111111");
		foreach (string reply in new string[] { "Out%x%7%Bob", "Cln%x%7%Bob" })
		{
			Server("It%x%Create%01%0%0%0%0%0%0%1%7%Bob");
			Server("It%x%Create%01%0%0%0%0%0%0%1%8%Cy");
			Server(reply);
			Host.Frame();
			// Each of Out and Cln removes only owner 7's clone and leaves owner 8's; that one is
			// then stopped so the next round starts with no clone.
			Assert.Single(GameObject.FindGameObjectsWithTag("Spell"));
			Assert.Equal(8, GameObject.FindGameObjectWithTag("Spell").GetComponent<MA_SpellOwner>().ownerCode);
			Server("DIt%x%Stop%01%8%Cy");
			Host.Frame();
		}
		// another user's Out leaves my slots as they are
		Key("c");
		Server("Out%x%7%Bob");
		Key("c");
		Assert.Equal("IIQ DlIt [01]", Sent("DlIt"));
		Key("c");
		Server("Cln%x%7%Bob");
		Key("c");
		// Three AdIt: the first c, the c after the DlIt, and the c after Cln, which reset the slot
		// that the c before it had set.
		Assert.Equal(3, Count("AdIt"));
	}

	[Fact]
	public void HelmetSitsOnTheChestAndMovesToAnotherBone()
	{
		Transform helmet = Obj("RSS_Helmet").transform;
		Assert.Equal("RSS Helmet AP", helmet.parent.name);
		Assert.Equal("chest", helmet.parent.parent.name);
		Assert.Equal(new Vector3(0, -0.0677f, -0.002f), helmet.parent.localPosition);
		Get<M3DRSSHelmetAssistant>("Character").UpdateAttachmentPointBone(HelmetPosition.HEAD);
		Host.Frame();
		Assert.Equal("head", helmet.parent.parent.name);
		Assert.Equal(new Vector3(0, -0.4212f, -0.0272f), helmet.parent.localPosition);
		// Moving the point to the head bone leaves one attachment point on the character, not a
		// second one beside the first.
		Assert.Single(Obj("Character").GetComponentsInChildren<ZENDANOR.COSTUMING.CIattachmentPoint>());
	}

	[Fact]
	public void StartRunsTypedCommands()
	{
		foreach (string line in new string[] { "join 5 Lobby 7 Bob", "frame", "server AvDa%x%1%M%A%Ann%111111", "frame", "key c",
			"click Chat On", "set \"Main Camera\" WowCamera_003.distance 4", "show remote_7", "fly", "show Nobody", "set Vessel Foo.x 1", "server RzVp%x%1%2" })
		{
			Assert.True(Commands.Run(line));
		}
		Assert.StartsWith("IIQ AdIt [01,", Sent("AdIt"));
		Assert.True(StaticSwitches.chatOnOff);
		Assert.Equal(4f, Get<WowCamera_003>("Main Camera").distance);
		string output = log.ToString();
		Assert.Contains("remote_7 [Humanoid] active parent -", output);
		Assert.Contains("unknown command fly", output);
		Assert.Contains("no object Nobody", output);
		Assert.Contains("no component Foo on Vessel", output);
		Assert.Contains("IndexOutOfRangeException: ", output);
		// Every earlier line returned true, even those that only logged an error; quit returns
		// false and sends Out.
		Assert.False(Commands.Run("quit"));
		Assert.Equal("IIQ Out []", Sent("Out"));
	}
}
