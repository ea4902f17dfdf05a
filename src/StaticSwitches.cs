using UnityEngine;

/// <summary>
/// Switches shared by the scripts.
/// </summary>
public class StaticSwitches
{
	public static bool display = true;			// every GUI shows until Ctrl+Alt hides them
	public static bool chatOnOff;
	public static bool webOnOff;
	public static bool onChair00;				// the local player sits on the vessel's chair tagged chair00
	public static bool isOnAnyChair;
	public static bool hitWebScreen;
	public static bool LinkedToRobot;
	public static bool activated;
	public static bool SwitchGUI_02;
	public static bool OneDlSt_02;
	public static string avatarGenre = string.Empty;
	public static string levelCode = string.Empty;
}
