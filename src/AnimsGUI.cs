using UnityEngine;

//Script for Main Avatar only, attached to Main Avatar only
[ExecuteInEditMode ()]													//This allows code to be executed inside editor
public class AnimsGUI : MonoBehaviour 
{	// GUI variables
	public GUISkin gSkin;												//Plug Different GUI skin in here
	public int guiDepth;												//Plug this in to organise your GUI Depth layers
	public Color colour;												//In case you need additional colour manipulation alter this colour
	private string buttonName;

	private bool click;

	private MAv_UniversalMove_01 moveCtrlScript;

	/// To begin with referencing the existing script
	private SimpleMove06_Anims animScript;

	void Start()
	{
		moveCtrlScript = GetComponent<MAv_UniversalMove_01>();
	}

	/// <summary>
	/// OnGUI runs several times per frame (layout and repaint passes), so the button checks below
	/// can fire on any of them; state changes here must be idempotent per click.
	/// </summary>
	void OnGUI()
	{	///Standard GUI settings Depth, Skin and Content Colour
		GUI.depth = guiDepth;
		GUI.skin = gSkin; 
		GUI.contentColor = Color.blue;

		if (StaticSwitches.display){

			if (Application.isWebPlayer)
			{
				if (GUI.Button(new Rect(10, 10, 100, 20), "Full Screen"))
					Screen.fullScreen = !Screen.fullScreen;
			}

			// On the avatar path the controller is re-fetched from this object every GUI pass,
			// undoing any earlier switch to the robot's controller.
			if (StaticSwitches.LinkedToRobot == false){
				moveCtrlScript = GetComponent<MAv_UniversalMove_01>();
				buttonName = "Player\nAnims";
			}
			else{
				buttonName = "Robot\nAnims";
			}

			// Anchored to the bottom-right corner: on an 800x600 screen this is at x=450, y=550,
			// 43 pixels square.
			if (GUI.Button(new Rect(Screen.width - 350, Screen.height - 50, 43, 43), buttonName))
			{	if (StaticSwitches.LinkedToRobot == false){
					moveCtrlScript.externalAnims =  false;
				}
				else
				{
					// While linked to a robot, the controller driven by the menu becomes the
					// robot's, so externalAnims below is set on the robot rather than the avatar.
					GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
					moveCtrlScript = myRobot.GetComponent<MAv_UniversalMove_01>();
				}
				// click only opens the menu; every menu button sets it back to false, so one
				// choice closes the list.
				click = true;//	Allows for further GUI to be accessed
			}

			if (click == true)
			{	//		GUI Area allows for if statement wrapper

				// The menu area is 110 wide and sits 135 from the right edge, leaving 25 pixels of
				// margin; 450 high bounds how many buttons fit.
				GUILayout.BeginArea(new Rect(Screen.width-135, 10, 110, 450));//Plug in X, Y position and Width, Height
				//		GUI Vertical allows for Buttons of same size, and also wrapper
				GUILayout.BeginVertical();
				//Colour Variables
				GUI.contentColor =  colour;//uses editable variable colour
				//Label
				GUILayout.Label("Player Animations");
				
				//return skin colour to std blue for this demo, in your game you may or may not wish to return to this colour for your GUI elements
				GUI.contentColor =  Color.blue;	
				//Building of the GUI buttons
				//every button is preceeded by an if statement 'if button = true
				//then we can execute code contained in the brackets that follow

				if (GUILayout.Button("Cercle")){
					// externalAnims is raised before the animation call so the movement controller
					// yields the animation to this menu.
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						// On the avatar path the animation script is looked up in children, since
						// it sits below the object carrying this component.
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Cercle();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Cercle();
							}
						}
					}
					click =  false;
				}
				
				if (GUILayout.Button("Connect")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Connect();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Connect();
							}
						}
					}
					click =  false;
				}

					if (GUILayout.Button("Dance 1")){
						moveCtrlScript.externalAnims = true;
						if (StaticSwitches.LinkedToRobot == false){
							animScript = GetComponentInChildren<SimpleMove06_Anims>();
							if (animScript){
								animScript.Dance1();
							}
						}
						else
						{
							GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
							if (myRobot != null)
							{
								animScript = myRobot.GetComponent<SimpleMove06_Anims>();
								if (animScript){
									animScript.Dance1();
								}
							}
						}
						click =  false;
				}
				if (GUILayout.Button("Dance 2")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Dance2();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Dance2();
							}
						}
					}
					click =  false;
				}
				if (GUILayout.Button("Dance 3")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Dance3();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Dance3();
							}
						}
					}
					click =  false;
				}
				
				if (GUILayout.Button("Double Flip")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.DoubleFlip();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.DoubleFlip();
							}
						}
					}
					click =  false;
				}

				if (GUILayout.Button("Lotus")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Lotus();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Lotus();
							}
						}
					}
					click =  false;
				}

				if (GUILayout.Button("Jump")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Jump();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Jump();
							}
						}
					}
					click =  false;
				}

				if (GUILayout.Button("Sleep")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Sleep();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Sleep();
							}
						}
					}
					click =  false;
				}

				if (GUILayout.Button("Transat")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Transat();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Transat();
							}
						}
					}
					click =  false;
				}

				if (GUILayout.Button("Turn")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Turn();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Turn();
							}
						}
					}
					click =  false;
				}
				
				if (GUILayout.Button("Wave")){
					moveCtrlScript.externalAnims = true;
					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Wave();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Wave();
							}
						}
					}
					click =  false;
				}
				//This is the button to close the entire GUI display.
				if (GUILayout.Button("Close")){
				
					// Close hands control back to the movement controller and returns the target
					// to Idle.
					moveCtrlScript.externalAnims = false;

					if (StaticSwitches.LinkedToRobot == false){
						animScript = GetComponentInChildren<SimpleMove06_Anims>();
						if (animScript){
							animScript.Idle();
						}
					}
					else
					{
						GameObject myRobot = GameObject.FindGameObjectWithTag("myRobot");
						if (myRobot != null)
						{
							animScript = myRobot.GetComponent<SimpleMove06_Anims>();
							if (animScript){
								animScript.Idle();
							}
						}
					}
					click =  false;//close GUI buttons
				}
				//ends Vertical grouping allowing next GUI element
				GUILayout.EndVertical();
				//ends area allowing next GUI element
				GUILayout.EndArea();
			}
        }
	}
}
