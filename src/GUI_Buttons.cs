using UnityEngine;

[ExecuteInEditMode ()]
public class GUI_Buttons : MonoBehaviour
{	// GUI variables
	public GUISkin skin;												//Plug Different GUI skin in here
	public int guiDepth;												//Plug this in to organise your GUI Depth layers

	public bool readyToFire_00;
	public bool readyToFire_01;

	// Use this for initialization
	void Start ()
	{
		readyToFire_00 = false;
		readyToFire_01 = false;
	}
	
	/// <summary>
	/// Both buttons are drawn only while StaticSwitches.display is true; their states persist while
	/// hidden.
	/// </summary>
	void OnGUI()
	{		
	if (StaticSwitches.display)
	{
		//Creating GUI Buttons for chat on/off supervision
	GUI.depth = guiDepth;
	GUI.skin = skin; 

// The caption shows the action a press will take: "Off" while the panel is on.
string chatCaption = "Chat\n";
if (readyToFire_00)
{
	chatCaption += "Off";
}
else
{
	chatCaption += "On";
}

string webCaption = "Web\n";
if (readyToFire_01)
{
	webCaption += "Off";
}
else
{
	webCaption += "On";
}

// Chat and Web sit 50 pixels apart at the bottom right, left of the animation button at width-350.
if (GUI.Button(new Rect(Screen.width -450, Screen.height - 50, 43, 43), chatCaption))
{
	if (readyToFire_00)
	{
		StaticSwitches.chatOnOff = false;
		readyToFire_00 = false;
	}
	else
	{
		StaticSwitches.chatOnOff = true;
		readyToFire_00 = true;
	}
}

if (GUI.Button(new Rect(Screen.width -400, Screen.height -50, 43, 43), webCaption))
{
	if (readyToFire_01)
	{
		StaticSwitches.webOnOff = false;
		readyToFire_01 = false;
	}
	else
	{
		StaticSwitches.webOnOff = true;
		readyToFire_01 = true;
	}
}
	}
	}
}
