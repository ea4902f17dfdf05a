using UnityEngine;

public class GUIOnOff : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The combination is Ctrl held while Alt goes down; pressing Alt first and then Ctrl does
		// not toggle.
		if (Input.GetKeyDown("left alt") && Input.GetKey("left ctrl"))
		{
			// Flips the global display flag that AnimsGUI and GUI_Buttons check before drawing.
			if (StaticSwitches.display)
			{
				StaticSwitches.display = false;
			}
			else
			{
				StaticSwitches.display = true;
			}
		}
	}
}
