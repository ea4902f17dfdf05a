using UnityEngine;
using System.Collections;

//Script for Main Avatar only, attached to Main Avatar only
public class AttachPlayersOnVessel : MonoBehaviour
{
	public Transform elementToAttach;										//this is the GameObject that must be attached
	public Vector3	attachmentPositionOffset;							//used to adjust position (Convert Local) while attaching
	public Vector3 attachmentRotationOffset; 								//used to adjust rotation (Convert Local) while attaching
	public GUISkin gSkin;													//Plug Different GUI skin in here
	public int HorizontalButtonOffset;										//offset in horizontal relative to center of perspective. Depends on the place from where you wanna shoot button

	public float sendOffDelay = 3;											//in seconds, to de-sync remote player and put back original parameters to avoid MN bugs
	public bool okForAttach = true;
	public bool locked = true;		

	private bool attached;
	public bool isAutonomouslyMoving;

	private GameObject 			ship;

	private NetworkTransformSender 	scriptNTS;

	private MAv_UniversalMove_01 	scriptMove;

	private GameObject localPlayer;

	void Start()
	{	
		localPlayer = GameObject.FindGameObjectWithTag("Player");
		scriptNTS = localPlayer.GetComponent<NetworkTransformSender>();
		scriptMove = localPlayer.GetComponent<MAv_UniversalMove_01>();

		//Get pointers to GameObject
		ship  = GameObject.FindGameObjectWithTag("Vessel");
	}
	
	void  OnTriggerEnter ( Collider other  )
	{
		// Players already parented under the ship are skipped, so being carried inside it does not
		// reset the lock.
		if ((other.CompareTag("Player")) && (ship != null) && (other.transform.IsChildOf(ship.transform) == false) && (elementToAttach != null))
		{
			{	//always check for prints in the console
				print ("Bingo, suis dans AttachTrigger");
				//on enter set it to true => see OnGUI
				okForAttach = true;
				// Entering always re-locks, so the UNLOCK button is what shows first.
				locked = true;
			}
		}
	}

	void  OnTriggerExit ( Collider other  )
	{
		if (other.CompareTag("Player") && elementToAttach != null)
		{//always check for prints in the console
			print ("Bingo, je quitte AttachTrigger");
			//on Exit set it to false => see OnGUI
			okForAttach = false;
		}
	}

	void OnGUI()
	{	//GUI Skin attach
		GUI.skin = gSkin;

		if (okForAttach == true)//has been chosen in OnTriggerEnter earlier
		{
					// The button caption names the action: LOCK shows while unlocked, UN LOCK
					// while locked.
					if (locked != true)
					{	//Button positioning << ON / OFF will need their own position in U.I to avoid being all together
						if (GUI.Button(new Rect(Screen.width -600 +HorizontalButtonOffset, Screen.height -50, 43, 43),"LOCK"))	
						{//below codes will execute each time the button is pressed
						print ("Bingo, suis dans LOCK");
	    				locked = true;
						}
					}
					else
					{	//Button positioning << see earlier how to position buttons
						if (GUI.Button(new Rect(Screen.width -600 +HorizontalButtonOffset, Screen.height -50, 43, 43),"UN\nLOCK"))//to see how to have 2 buttons in one 
						{//below codes will execute each time the button is pressed
						print ("Bingo, suis dans UNLOCK");
						//reversing parent
						elementToAttach.transform.parent = null;
						
								locked = false;
						}
					}
		}
	}

		/// <summary>
		/// Not started anywhere in this class; locky true waits waitTime then disables syncing
		/// unless onChair00, false re-enables after one frame.
		/// </summary>
		IEnumerator DisableNetworkTransformSender(float waitTime, bool locky) 
	{
		if (locky == true)
		{
			if (StaticSwitches.onChair00 == false)
			{
			yield return new WaitForSeconds(waitTime);
			scriptNTS.enabled= false;
			}
		}
		else
		{
			yield return null;
			scriptNTS.enabled= true;
		}
	}
}
