/*
 * Shows players with a qualifying level code a list of the other online players, fetched through
 * the CIQ server extension, and moves this object when a reply names this client. Clicking the
 * toggle button sends a Ctr request, and each Cent reply adds one player to two parallel lists
 * that OnGUI draws as a selectable grid. Picking a name sends a Src message with a position near
 * this object, that player's id, this room and a level index. An Rctr reply whose id matches this
 * client's user id moves this object. Joining a room, or clicking the button again, calls Reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Globalization;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;

[ExecuteInEditMode]
public class DB_Centralize : MonoBehaviour
{
	/// <summary>
	/// Second line of the toggle button's label: "On" while the list is hidden, "Off" once a
	/// request has been sent.
	/// </summary>
	private string flag = "On";
	private string extensionName = "CIQ"; 
	private string errorMessage = string.Empty;
	private string username = string.Empty;
	private string sfsID = string.Empty;
	public GUISkin gSkin;
	public float Y_listPos = 50;
	public float areaWidth = 120;
	public float areaHeight = 600;
	public float listWidth = 100;
	public float listHeight= 590;
	public float offsetWindowCentr = 100;
	public bool debug;
	public bool passed;
	public bool isDisplayed;
	private AsyncOperation async;
	private SmartFoxClient smartFox;
	private string roomID;
	/// <summary>
	/// Id of the room last joined, sent with every Src request and compared in MoveNow.
	/// </summary>
	private int roomNr;
	/// <summary>
	/// Set only by PrepareTransfert, so it stays 0 until this client has picked a name from the
	/// list.
	/// </summary>
	private int onLevel;
	private int size;
	private int i;
	private Vector2 scrollPosition;
	private bool isSwitched;
	private GameObject player;
	/// <summary>
	/// Stays empty until GetRights runs, so the button in OnGUI is not drawn during the first
	/// second.
	/// </summary>
	private static string levelCod = string.Empty;
	/// <summary>
	/// playerList and nameList are parallel: they are filled and cleared together, so a grid index
	/// into the names is also a valid index into playerList.
	/// </summary>
	private List<Player> playerList = new List<Player>();
	private List<string> nameList =  new List<string>();
	
		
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
		
	/// <summary>
	/// If the shared SmartFox connection is already initialized it is reused; otherwise a new
	/// client is made, and if that throws, the text goes to errorMessage and smartFox stays null.
	/// </summary>
	private void Awake()
		{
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
					}
					catch (Exception ex)
					{
						errorMessage = ex.ToString();
					}
				}
		}
		
	private void Start()
	    {
		StartCoroutine(GetRights(1)); // at start-up, necessary not to be disturbed by prescriptions in DBController.cs
		player = GameObject.FindWithTag("Player");
		}
		
	private void Update()
		{
			// Mirrors the shared StaticSwitches.activated flag, which MoveNow sets, into this
			// inspector field every frame.
			passed = StaticSwitches.activated;
		}
		
	void OnJoinRoom(Room room)
	{
		roomNr = room.GetId();
		Debug.Log("DB_Centralize : Connected !, dans la room suivante : \n" + room.GetName() + " qui a le roomId suivant : " + roomNr);
		// A new room discards any list built for the previous one.
		Reset();
	}
	
	void OnLevelWasLoaded(int level)
	{
	Debug.Log(" OnLevelWasLoaded in Centralize.cs m'indique que je viens de charger la scene : " + level);
	}

	IEnumerator GetRights(float delay)
	{	
		yield return new WaitForSeconds(delay);
		// Read once; later changes to StaticSwitches.levelCode are not seen by OnGUI or
		// CheckRights.
		levelCod = StaticSwitches.levelCode;
	}	
		
	void OnGUI()
	{
		GUI.skin = gSkin;
		GUI.contentColor = Color.blue;
		if (StaticSwitches.display)
		{
			if (levelCod == "111111" || levelCod.Contains("01Reg"))
			{
				
				// A 43-pixel square button placed 550 pixels from the right edge and 50 from the
				// bottom.
				if ((GUI.Button(new Rect(Screen.width - 550,  Screen.height - 50, 43, 43), "Centr" + "\n" + flag)))
				{
					// isSwitched decides the click: the first click requests and shows the list,
					// the next one hides and clears it through Reset.
					if (!isSwitched)
					{
						AskOnGamePlayers();
						isDisplayed = true;
						flag = "Off";
					}
					else
					{
						Reset();
					}
				}
				
				if (isDisplayed)
				{
					string[] names = nameList.ToArray();
					// Reset to -1 every frame, so SelectionGrid returns an index only on the frame
					// a name is clicked, and each click sends one Src message.
					int selectedName = -1;
					// to centre this area think to initialize offsetWindowCentr in first rank
					
                    GUILayout.BeginArea(new Rect(Screen.width / 2 + offsetWindowCentr, Y_listPos, areaWidth, areaHeight),gSkin.window);
                    scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width(listWidth), GUILayout.Height(listHeight));// width, height
                    selectedName = GUILayout.SelectionGrid (selectedName, names, 1);

					if(selectedName > -1)
						{
						  PrepareTransfert(playerList[selectedName]);
						}  
					 GUILayout.EndScrollView();
                     GUILayout.EndArea(); 
				}	
				
			}	
				
		}
	}
	
	void AskOnGamePlayers()
	 {
	  ArrayList data  = new ArrayList();
	  // Sends an empty parameter list; the answer comes back as Cent string replies, each carrying
	  // one player.
	  smartFox.SendXtMessage(extensionName, "Ctr", data, "str");
	  isSwitched = true;
	 }

	
  	void PrepareTransfert(Player playerSelected)
	 {
	  string aUsername = playerSelected.username;
	  string asfsID = playerSelected.sfs_ID;
	  string aroomID = playerSelected.room_ID; 
	  int level = Application.loadedLevel;
	  // Level index 2 is reported as 3 and all others unchanged: loaded level 2 gives onLevel 3,
	  // level 5 gives 5.
	  if (level == 2)
	  {
		onLevel = level + 1;
	  }
	  else
	  {
		onLevel = level;
	  }
	  
	  Debug.Log("etant dans le level no = " + onLevel + ", je dois recentraliser le player ayant le nom " + aUsername + ", le sfs_id = " + asfsID +", venant de la room : " + aroomID);
	  
	  System.Random random = new System.Random();
	  Vector3 pos = transform.position;
	  // Next(3) adds 0, 1 or 2 to x and z before rounding up; for position (10.2, 1.5, -4.7) with
	  // draws 2 and 0, the result is (13, 2, -4).
	  int x = (int)Math.Ceiling(pos.x + random.Next(3));
	  int y = (int)Math.Ceiling(pos.y);
	  int z = (int)Math.Ceiling(pos.z + random.Next(3));
	  
	  // Order is x, y, z, target id, origin room, level, the same order the Rctr branch reads from
	  // subs[2] to subs[7].
	  ArrayList data = new ArrayList();
	  data.Add(x);
	  data.Add(y);
	  data.Add(z);
	  data.Add(asfsID);
      data.Add(roomNr);
      data.Add(onLevel);
	     
	  smartFox.SendXtMessage(extensionName, "Src", data, "str");
	  
      }
      
    void Reset()
	 {
	  playerList.Clear();
	  nameList.Clear();
	  
	  isDisplayed = false;
	  isSwitched = false;
	  flag = "On";
	 }

	/// <summary>
	/// Replies are '%'-separated strings: subs[0] is the command, subs[1] is not read, and fields
	/// start at index 2; for "Cent%a%bob%17%4%3", username is "bob", sfsID "17", roomID "4" and
	/// size 3.
	/// </summary>
	void OnExtensionResponse(object data, string type)
	{
		
	// Check the format of the response and parse accordingly...
	if (type == "str")
		{
		string dataStr = (string)data;
		
		string[] subs = dataStr.Split('%');
		
		switch (subs[0])
		{
		
	 case "Cent":
			username = subs[2];
			sfsID = subs[3];
			roomID = subs[4];
			// int.Parse throws a FormatException on a non-numeric field, which ends this handler.
			size = int.Parse(subs[5]);
			BuildOnGamePlayersList(username, sfsID, roomID, size);
			break;
	
	 case "Rctr": // reccentralisation
			// Invariant culture makes a dot decimal parse the same under any client locale.
			float x = float.Parse(subs[2], CultureInfo.InvariantCulture);
			float y = float.Parse(subs[3], CultureInfo.InvariantCulture);
			float z = float.Parse(subs[4], CultureInfo.InvariantCulture);
			int target_sfs_id = int.Parse(subs[5]);
			int target_roomNr = int.Parse(subs[6]);
			int target_level = int.Parse(subs[7]);
			Debug.Log("ayant le sfs_id : " + target_sfs_id + ", je dois rejoindre la position : " + x + ", " + y + ", " + z + " dans la room : " + target_roomNr + ", dans le level " + target_level);
			MoveNow(x, y, z, target_sfs_id, target_roomNr, target_level);
			break;
			
		}
		}
	}	
	
	private void BuildOnGamePlayersList(string user, string sfs_id, string room_id, int siz)
	 {
	 // The id is parsed and compared with this client's own, so the list only ever holds other
	 // players.
	 if (int.Parse(sfs_id) == smartFox.myUserId)
	    {
	     // don't add myself;
		}
		else
		{
		playerList.Add(new Player { username = user, sfs_ID = sfs_id,  room_ID  = room_id});
		nameList.Add(user);
		
		for (i = 0; i < playerList.Count; i++)
		{
		 Debug.Log("the player is : " + playerList[i].username + ", " + playerList[i].sfs_ID + ", " + playerList[i].room_ID);
		}
		}
	}
	
	private void MoveNow(float x, float y, float z, int dest_id, int roomNr, int lev)
	{
	Vector3 newPosition = new Vector3(x, y, z);
	Room room = smartFox.GetActiveRoom();
	int currentRoomId = room.GetId();
	
	Debug.Log("the currentlevel is : " + onLevel + " and de  currentRoomId is : " + currentRoomId + ", but the desired room is : " + roomNr + " and here, StaticSwitches.activated = " + StaticSwitches.activated);
	// Moves only when the id is this client's and either the level equals onLevel or the room
	// matches; with lev 3, onLevel 0 and both rooms 4, the room test alone lets it through.
	if (smartFox.myUserId == dest_id)
	   {
		Debug.Log("OK, smartFox.myUserId == dest_id");
		if (lev == onLevel  ||  roomNr == currentRoomId)
		   {
			 Debug.Log("OK, lev == currentlevel ");
			 // Setting this shared flag is what Update copies into passed.
			 StaticSwitches.activated = true;
			 transform.position = newPosition;
		   }
	   }
	}

    IEnumerator LoadLevelWithBar(int level, Vector3 nextPos, int roomi)
	{
	// Yields the load operation until isDone, then places this object at nextPos in the newly
	// loaded level.
	async = Application.LoadLevelAsync(level);
	
	while (!async.isDone)
	{
	    yield return async;
	}
	
	if (async.isDone)
	{
	    Debug.Log("le level no = " + level + " est chargé");
	   	transform.position = nextPos;
	    yield return async;
      }
	}
	
	IEnumerator MoveToPosition(float waitTime, Vector3 pos)
	{
	 yield return new WaitForSeconds(waitTime);
	 transform.position = pos;
	}
	
	 private bool CheckRights(string spell)
	 { 
	  bool rightsOk = false;
	  string[] spellArrayGM = Rights.spellArrayGM;
	  string[] spellArrayRC = Rights.spellArrayRC;
	  string[] spellArrayAlpha = Rights.spellArrayAlpha;
	  string[] spellArrayLambda = Rights.spellArrayLambda;
	  string[] spellArrayZero = Rights.spellArrayZero;
	  int i;
	  string codeUsed;
	  // Any code containing "01Reg" maps to the RC array, whatever surrounds it: "X01RegY" is
	  // checked against spellArrayRC.
	  if (levelCod.Contains("01Reg"))
	  {codeUsed = "01Reg";}
	  else
	  {codeUsed = levelCod;}
	  // Each case scans one array and returns true on the first equal entry; a code not listed, or
	  // a spell not found, gives false.
	  switch (codeUsed)
	  {
	  case "":
	       for (i = 0; i < spellArrayZero.Length; i++)
	      {
	       if (spellArrayZero[i] == spell)
	       {rightsOk = true;return rightsOk;}
	       }
	      break;
	      
	  case "111111" :
	       for (i = 0; i < spellArrayGM.Length; i++)
	      {
	       if (spell == spellArrayGM[i])
	       {rightsOk = true; return rightsOk;}
	       }
	       break;
	       
	        
	  case "01Reg" :
	       for (i = 0; i < spellArrayRC.Length; i++)
	      {
	       if (spellArrayRC[i] == spell)
	       {rightsOk = true;return rightsOk;}
	      }
	      break;  
	      
	  case "001" :
	       for (i = 0; i < spellArrayAlpha.Length; i++)
	      {
	       if (spellArrayAlpha[i] == spell)
	       {rightsOk = true; return rightsOk;}
	       }
	       break;
	      
	  case "123456":
	       for (i = 0; i < spellArrayLambda.Length; i++)
	      {
	       if (spellArrayLambda[i] == spell)
	       {rightsOk = true; return rightsOk;}
	       }
	       break;    
        } // fin switch-case
      return rightsOk;
	 }

	private void OnApplicationQuit()
    	 {
		    UnSubscribeEvents();
		    // Disconnects smartFox, which may be the shared SmartFox.Connection.
		    smartFox.Disconnect();
    	 }

	private void OnDestroy()
    	 {
		    // The handlers are attached to static events, which would otherwise keep calling into
		    // this destroyed object.
		    UnSubscribeEvents();
    	 }

}
