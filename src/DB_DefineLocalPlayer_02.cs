/*
 * Builds the local player's avatar from account data fetched through the AIQ server extension.
 * After OnJoinRoom sets joinRoomOk, the next Update sends one loDa request, guarded by avOk. The
 * AvDa string reply supplies the user id, gender, avatar type, name and level code; gender and
 * level code are copied into StaticSwitches for other scripts to read. The first reply
 * instantiates a matching prefab at the position saved in Start, parents it to this object, then
 * asks the NetworkController object's spawn controller to spawn remote players.
 */
using UnityEngine;
using System.Collections;
using System;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;

public class DB_DefineLocalPlayer_02 : MonoBehaviour
{
	public Transform unitaryM;
	public Transform unitaryF;
	public Transform allianceM;
	public Transform allianceF;
	public Transform guildeM;
	public Transform guildeF;
	public Transform tribeM;
	public Transform tribeF;
	public Transform hordM;
	public Transform hordF;
	private SmartFoxClient smartFox;
	private int sfs_Id;
	/// <summary>
	/// Set by OnJoinRoom; Update waits for it before asking for avatar data.
	/// </summary>
	private bool joinRoomOk;
	/// <summary>
	/// Keeps the loDa request to one per instance until OnApplicationQuit clears it.
	/// </summary>
	private bool avOk;
	/// <summary>
	/// Keeps avatar creation to one per instance.
	/// </summary>
	private bool created;
	private SFSObject myObject;
	public string levCode = string.Empty;
	public float x;
	public float y;
	public float z;
	private string extensionName = "AIQ";
	private string nam = string.Empty;
	private string loginErrorMessage = string.Empty;
	public bool debug = true;
		
	private void SubscribeEvents()
		{
			SFSEvent.onJoinRoom += OnJoinRoom;
			SFSEvent.onExtensionResponse += OnExtensionResponse;
		}
	
	private void UnSubscribeEvents()
		{
			SFSEvent.onJoinRoom -= OnJoinRoom;
			SFSEvent.onExtensionResponse -= OnExtensionResponse;
		}
	
	public void OnDebugMessage(string message)
    	{
	        Debug.Log("[SFS DEBUG] " + message);
        }
		
	// Here we subscribe to relevant events
	void Awake()
	{
	created = false;
	avOk = false;
	
	SubscribeEvents();
	
	if (SmartFox.IsInitialized())
		{
			smartFox = SmartFox.Connection;
		}
		else
		{
				try
				{
					smartFox = new SmartFoxClient(debug);
					smartFox.runInQueueMode = true;
				}
				catch (Exception ex)
				{
					loginErrorMessage = ex.ToString();
				}
		}
    }
	
	void Start ()
	{
	// The spawn point is captured once; moving this object afterwards does not change where the
	// avatar appears.
	x = transform.position.x;
	y = transform.position.y;
	z = transform.position.z;
    }
	
	// Handle events in Update since Unity only allows this.
	void Update()
	{
		if(!avOk && joinRoomOk)
		{ 
		AskDataFromDB();
		avOk = true;
		}
	}
	
	void FixedUpdate()
	{
    }
	
    public void OnJoinRoom(Room room)
	{
	joinRoomOk = true;
	}
	
	private void AskDataFromDB()
	{
      ArrayList data  = new ArrayList();
      smartFox.SendXtMessage(extensionName, "loDa", data, "str");
	}

  	void OnExtensionResponse(object data, string type)
		{
		// Check the format of the response and parse accordingly...
		if (type == "xml")
			{
			   SFSObject obj = (SFSObject)data;
			   string command = obj.GetString("_cmd");
			   
			   // XML replies are read for their command, but AvDa takes no action here; avatar
			   // data is handled only in the string branch.
			   switch (command)
				{
				 case"AvDa":
				 break;
				}
				
			}
		if (type == "json")
			{
			 // js code not transfered: see DB_DefineLocalPlayer_01.js
			}
		
		if (type == "str")
			{
			string dataStr = (string)data;
			
			string[] subs = dataStr.Split('%');
			
			// Fields: subs[2] user id, [3] gender, [4] type, [5] name, [6] level code;
			// "AvDa%a%12%F%C%ann%111111" yields the guildeF prefab and level code "111111".
			if (subs[0] == "AvDa")
			{
			sfs_Id = int.Parse(subs[2]);
			string db_avatarGenre = subs[3];
			string db_avatarTyp = subs[4];
			nam = subs[5];
			levCode = subs[6];
			// Written before creation; DB_Centralize copies StaticSwitches.levelCode one second
			// after its own Start.
			StaticSwitches.avatarGenre = db_avatarGenre;
			StaticSwitches.levelCode = levCode;
			foreach (string sub in subs)
			{
			// created limits creation to the first pass; a later AvDa reply still updates
			// StaticSwitches but builds nothing.
			if (!created)
			    {
				CreateLocalPlayer(db_avatarGenre, db_avatarTyp);
			    created = true;
				// Remote players are spawned only after the local avatar exists.
				GotoSpawnRemotePlayers(); 
				}
		    }
			}	
			}
			
		}
	
	/// <summary>
	/// Gender "M" or "F" picks the prefab set and type "A" to "E" the prefab; an unknown type falls
	/// back to the hord prefab of that gender, and any other gender creates nothing.
	/// </summary>
	void CreateLocalPlayer (string db_avG, string av_typ)
	{
	   Transform clone;
	   if (db_avG == "M")
	     {
		 switch (av_typ)
		 {
		  case"A":
		   clone = Instantiate(unitaryM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"B":
		   clone = Instantiate(allianceM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"C":
		   clone = Instantiate(guildeM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"D":
		   clone = Instantiate(tribeM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"E":
		   clone = Instantiate(hordM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  default:
		   clone = Instantiate(hordM, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		 }
		}
		
		else if (db_avG == "F")
	     {
		 switch (av_typ)
		 {
		  case"A":
		   clone = Instantiate(unitaryF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"B":
		   clone = Instantiate(allianceF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"C":
		   clone = Instantiate(guildeF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"D":
		   clone = Instantiate(tribeF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  case"E":
		   clone = Instantiate(hordF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		  
		  default:
		   clone = Instantiate(hordF, new Vector3(x, y, z), Quaternion.identity)as Transform;
		   clone.transform.parent = (transform);
		  break;
		 }
		}
	}

	void GotoSpawnRemotePlayers()
	{
	  GameObject netControl = GameObject.Find("NetworkController");
	  // Without a NetworkController object no remote players are spawned.
	  if (netControl) {
	    DB_PlayerSpawnController_02 dbSPController = netControl.GetComponent("DB_PlayerSpawnController_02") as DB_PlayerSpawnController_02;
	    dbSPController.SpawnRemotePlayers();	
	  }
	}
	
	void OnApplicationQuit()
    {
	  UnSubscribeEvents();
	  // Clearing both flags lets a later join request data and build the avatar again.
	  avOk = false;
	  created = false;
    }

	void OnDestroy()
    {
	  UnSubscribeEvents();
    }
	
}
