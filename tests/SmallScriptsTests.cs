/*
 * Exercises the example's small scripts: the Ctrl-then-Alt switch that hides all GUI, the Chat and
 * Web buttons, and the animation menu for the avatar or the robot. It also covers the key-toggled
 * element, the joystick logger, the target mover, the control panel trigger, the transform probe,
 * the shuttle label, the coroutine output holder and the WowCamera_003 orbit camera. Keys, axes
 * and mouse buttons are set on Host and act on the next frame. Console output is read from the log
 * that WorldTest captures.
 */
using UnityEngine;
using Xunit;

// the GUI switches, the animation menu, the small tools and the camera
public class SmallScriptsTests : WorldTest
{
	[Fact]
	public void CtrlThenAltHidesAndShowsEveryGui()
	{
		// Ctrl must be held before Alt is pressed. Each Alt press then flips display, and while
		// display is off the Chat On button is not drawn.
		Host.Hold("left ctrl");
		Key("left alt");
		Assert.False(StaticSwitches.display);
		Assert.DoesNotContain("Chat On", Host.Captions);
		Key("left alt");
		Assert.True(StaticSwitches.display);
		Assert.Contains("Chat On", Host.Captions);
	}

	[Fact]
	public void AltHeldBeforeCtrlDoesNotToggle()
	{
		// When Alt is held first and Ctrl pressed after, display stays on.
		Host.Hold("left alt");
		Host.Frame();
		Key("left ctrl");
		Assert.True(StaticSwitches.display);
	}

	[Fact]
	public void ChatAndWebButtonsSwitchAndNameTheNextAction()
	{
		// Each button's caption names the action its next click takes, and Chat and Web switch
		// independently of each other.
		Click("Chat On");
		Assert.True(StaticSwitches.chatOnOff);
		Assert.Contains("Chat Off", Host.Captions);
		Click("Web On");
		Assert.True(StaticSwitches.webOnOff);
		Click("Chat Off");
		Assert.False(StaticSwitches.chatOnOff);
		Assert.Contains("Web Off", Host.Captions);
	}

	[Fact]
	public void AnimsMenuPlaysOnTheAvatarAndCloseReturnsToIdle()
	{
		Login("111111");
		// Choosing from the Player Anims menu plays that clip on the avatar, sets externalAnims
		// and closes the menu. Close plays Idle and clears the flag.
		Click("Player Anims");
		Assert.Contains("Dance 1", Host.Captions);
		Click("Dance 1");
		Assert.True(Avatar().GetComponent<Animation>().IsPlaying("Dance1"));
		Assert.True(Get<MAv_UniversalMove_01>("LocalPlayer").externalAnims);
		Assert.DoesNotContain("Dance 1", Host.Captions);
		Click("Player Anims");
		Click("Jump");
		Assert.True(Avatar().GetComponent<Animation>().IsPlaying("Jump"));
		Click("Player Anims");
		Click("Close");
		Assert.True(Avatar().GetComponent<Animation>().IsPlaying("Idle"));
		Assert.False(Get<MAv_UniversalMove_01>("LocalPlayer").externalAnims);
	}

	[Fact]
	public void AnimsMenuDrivesTheRobotWhenLinked()
	{
		// With LinkedToRobot set, the Robot Anims menu plays on myRobot and sets its
		// externalAnims, leaving the player's flag clear.
		StaticSwitches.LinkedToRobot = true;
		Click("Robot Anims");
		Click("Wave");
		Assert.True(Get<Animation>("myRobot").IsPlaying("Wave"));
		Assert.True(Get<MAv_UniversalMove_01>("myRobot").externalAnims);
		Assert.False(Get<MAv_UniversalMove_01>("LocalPlayer").externalAnims);
	}

	[Fact]
	public void ActiveKeyShowsAndHidesTheElement()
	{
		Assert.False(Obj("Light").activeSelf);
		Key("e");
		Assert.True(Obj("Light").activeSelf);
		Key("e");
		Assert.False(Obj("Light").activeSelf);
	}

	[Fact]
	public void TempHidesThenShowsAgainAfterLatence()
	{
		// The first e shows the element. With temp set, the next e hides it, and it shows again 45
		// to 55 frames later, with temp still set.
		Key("e");
		Get<AppearDisappear_02>("Element").temp = true;
		Key("e");
		Assert.False(Obj("Light").activeSelf);
		Host.Frame(45);
		Assert.False(Obj("Light").activeSelf);
		Host.Frame(10);
		Assert.True(Obj("Light").activeSelf);
		Assert.True(Get<AppearDisappear_02>("Element").temp);
	}

	[Fact]
	public void JoystickMovedPastTheThresholdIsLogged()
	{
		// 0.1 stays under the threshold. -0.5 is logged, so a negative value past it counts too.
		// Axis Joy2Y is reported as joystick 3.
		Host.SetAxis("Joy2Y", 0.1f);
		Host.Frame();
		Assert.DoesNotContain("is moved", log.ToString());
		Host.SetAxis("Joy2Y", -0.5f);
		Host.Frame();
		Assert.Contains("Joystick 3 is moved", log.ToString());
	}

	[Fact]
	public void TargetMoverGoesForwardThenTurnsBackPastTen()
	{
		Transform target = Obj("Target").transform;
		float z = target.position.z;
		Host.Frame(10);
		Assert.True(target.position.z > z);
		// Placing the target at 10.5, past ten, turns it back within three frames and clears
		// MovingForward.
		target.position = new Vector3(0, 0, 10.5f);
		Host.Frame(3);
		Assert.True(target.position.z < 10.5f);
		Assert.False(Get<WSP_TargetMover>("Target").MovingForward);
	}

	[Fact]
	public void ControlPanelShowsWhileThePlayerStaysInTheTrigger()
	{
		Collider player = Get<Collider>("LocalPlayer");
		// A Stay from the pillar's collider shows nothing. Only the player's Stay shows the panel,
		// and Exit hides it.
		Obj("ControlTrigger").SendMessage("OnTriggerStay", Get<Collider>("Pillar"));
		Host.Frame();
		Assert.DoesNotContain("ControlPanel", Host.Captions);
		Obj("ControlTrigger").SendMessage("OnTriggerStay", player);
		Host.Frame();
		Assert.Contains("ControlPanel", Host.Captions);
		Obj("ControlTrigger").SendMessage("OnTriggerExit", player);
		Host.Frame();
		Assert.DoesNotContain("ControlPanel", Host.Captions);
	}

	[Fact]
	public void ProbeLogsItsTransformWhileDisplayPosition()
	{
		Host.Frame();
		Assert.DoesNotContain("Probe", log.ToString());
		// Nothing is logged until displayPosition is set. From then on, each frame's line gives
		// the name, the tag and the transform's numbers.
		Get<GiveTransformOfObject>("Probe").displayPosition = true;
		Host.Frame();
		Assert.Contains("ayant le nom : Probe, le tag : Untagged, de coordonnees : 0, 0, 0, 0, 0, 0, 1", log.ToString());
	}

	[Fact]
	public void ShuttleLabelNamesItsOwner()
	{
		Assert.Equal("Ann's Shuttle", Get<TextMesh>("Label").text);
	}

	[Fact]
	public void CoroutineOutputIsDoneOnceSetAndFailedWhenTold()
	{
		// SetFailed marks failure but not completion. SetOutput with null still marks the output
		// done.
		MyCustomIENumeratorOutput output = new MyCustomIENumeratorOutput();
		output.SetFailed();
		Assert.True(output.Failed());
		Assert.False(output.IsDone());
		output.SetOutput(null);
		Assert.True(output.IsDone());
		Assert.Null(output.GetOutput());
	}

	static float CameraDistance()
	{
		// Distance from the camera to a point 3 units above the player, the pivot the zoom limits
		// are measured against.
		return Vector3.Distance(Obj("Main Camera").transform.position, Obj("LocalPlayer").transform.position + new Vector3(0, 3, 0));
	}

	[Fact]
	public void CameraZoomsWithinLimitsAndHidesTheAvatarAtMinimum()
	{
		Login("111111");
		// After 15 frames the camera rests at 9. Scrolling in stops at 0.6 and hides the avatar,
		// which FindGameObjectWithTag then no longer finds. Scrolling out stops at 100 and the
		// avatar comes back.
		Host.Frame(15);
		Assert.Equal(9f, CameraDistance(), 2);
		Host.SetAxis("Mouse ScrollWheel", 5f);
		Host.Frame(20);
		Assert.Equal(0.6f, CameraDistance(), 2);
		Assert.False(Avatar() != null);
		Host.SetAxis("Mouse ScrollWheel", -5f);
		Host.Frame(200);
		Assert.Equal(100f, CameraDistance(), 2);
		Assert.NotNull(Avatar());
	}

	[Fact]
	public void CameraOrbitsByDragAndIgnoresTheWebScreen()
	{
		Host.Frame(15);
		WowCamera_003 camera = Get<WowCamera_003>("Main Camera");
		// With webScreenMode on and hitWebScreen set, drag and scroll leave both distance and yaw
		// alone. Once hitWebScreen is cleared, five frames of Mouse X at 5 turn the yaw to 100.
		camera.webScreenMode = true;
		StaticSwitches.hitWebScreen = true;
		Host.SetMouseButton(0, true);
		Host.SetAxis("Mouse X", 5f);
		Host.SetAxis("Mouse ScrollWheel", 5f);
		Host.Frame(5);
		Assert.Equal(9f, CameraDistance(), 2);
		Assert.Equal(0f, Obj("Main Camera").transform.eulerAngles.y, 1);
		StaticSwitches.hitWebScreen = false;
		Host.SetAxis("Mouse ScrollWheel", 0f);
		Host.Frame(5);
		Assert.Equal(100f, Obj("Main Camera").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void AutoZoomPullsInWhenAColliderBlocksTheView()
	{
		Host.Frame(15);
		Get<WowCamera_003>("Main Camera").autoZoom = true;
		Host.Frame(5);
		// the pillar's near side is 4 from the pivot, less offsetFromWall
		Assert.Equal(3.9f, CameraDistance(), 1);
		Obj("Pillar").SetActive(false);
		// With the pillar inactive nothing blocks the view, and the camera returns to 9.
		Host.Frame(200);
		Assert.Equal(9f, CameraDistance(), 1);
	}
}
