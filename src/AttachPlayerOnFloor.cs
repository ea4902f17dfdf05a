using UnityEngine;
using System.Collections;

//Script for Main Avatar only, attached to Main Avatar only
[ExecuteInEditMode ()]													//This allows code to be executed inside editor (not working properly with Unity 4.0)
public class AttachPlayerOnFloor : MonoBehaviour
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
	
	/// <summary>
	/// Runs every frame, so while seated a new coroutine starts each frame; each one waits
	/// sendOffDelay before acting.
	/// </summary>
	void Update()
	{			
	
if (StaticSwitches.isOnAnyChair){
StartCoroutine(DisableNetworkTransformSender(sendOffDelay, false)); 
okForAttach = false;
}
else{

		//targets the state from the Unity Navigator Script
		isAutonomouslyMoving = scriptMove.isMakingWay;
		
		if (locked)//with double-locking / it works, weird enough
		{
			if (isAutonomouslyMoving == false)
			{
			// Standing still while locked: syncing is disabled after sendOffDelay seconds unless
			// onChair00 is set.
			StartCoroutine(DisableNetworkTransformSender(sendOffDelay, true)); 
			}
			else
			{
			// Moving while locked: syncing is enabled again on the next frame.
			StartCoroutine(DisableNetworkTransformSender(sendOffDelay, false));
			}
		}
}
	}

	void  OnTriggerEnter ( Collider other  )
	{
		// The IsChildOf test skips players already parented under the ship, so re-entering while
		// attached does not reset the lock.
		if ((other.CompareTag("Player")) && (ship != null) && (other.transform.IsChildOf(ship.transform) == false) && (elementToAttach != null))
		{
			{	//always check for prints in the console
				print ("Bingo, suis dans AttachTrigger");
				//on enter set it to true => see OnGUI
				okForAttach = true;
				locked = true;
			}
		}
	}

	void  OnTriggerStay ( Collider other  )
	{
		if ((other.CompareTag("Player")) && (ship != null) && (elementToAttach != null))
		{	
			//while in the trigger and off any chair (see Update) the button shows
			okForAttach = true;
			if (locked == true)
			{
				if (attached == false)
				{
					//Changing parent
					elementToAttach.transform.parent = ship.transform;
					attached = true;
					StartCoroutine(DisableNetworkTransformSender(sendOffDelay, locked)); 
				}
			}
			else
			{
				//reversing parent
				elementToAttach.transform.parent = null;
				attached = false;
				StartCoroutine(DisableNetworkTransformSender(sendOffDelay, locked)); 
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
					if (locked != true)
					{	//Button positioning << ON / OFF will need their own position in U.I to avoid being all together
						if (GUI.Button(new Rect(Screen.width -600 +HorizontalButtonOffset, Screen.height -50, 43, 43),"LOCK"))	
						{//below codes will execute each time the button is pressed
						print ("Bingo, suis dans LOCK");
	    				locked = true;
						StartCoroutine(DisableNetworkTransformSender(sendOffDelay, locked)); 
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
						StartCoroutine(DisableNetworkTransformSender(sendOffDelay, locked)); 
						}
					}
		}
	}

	/// <summary>
	/// locky true waits waitTime then disables NetworkTransformSender if the player is by then
	/// still locked, standing still and off any chair, skipped entirely while onChair00 is set;
	/// false re-enables it after one frame.
	/// </summary>
	IEnumerator DisableNetworkTransformSender(float waitTime, bool locky) 
	{
		if (locky == true)
		{
			if (StaticSwitches.onChair00 == false)
			{
			yield return new WaitForSeconds(waitTime);
			if (locked && !isAutonomouslyMoving && !StaticSwitches.isOnAnyChair)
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
