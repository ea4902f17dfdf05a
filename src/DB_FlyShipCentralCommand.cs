/*
 * Keeps this vessel's transform in step with the SIQ server extension and forwards seat events to
 * the seat scripts. Start fills seat_, indexed by the number in each chair's name, with slot 0
 * taken from the chair00 tag. A VesPo reply sets the vessel's position and rotation. StLi, UpSt
 * and DlSt replies look up a seat by index and pass a player id and seat number to that seat's
 * DB_VesselSeatsManagement_02. Each Update, a NetworkTransform created on first use checks the
 * transform for changes.
 */
using UnityEngine;
using System;
using System.Globalization;
using SmartFoxClientAPI;
using SmartFoxClientAPI.Data;


public class DB_FlyShipCentralCommand : MonoBehaviour
{
	public GameObject[] seat_;
	private SmartFoxClient smartFox;
	public Transform myself;
	public bool debug = true;
	public bool displayPosition;
	private NetworkTransform motion;
	private DB_VesselSeatsManagement_02 seatInstallRmScript;
	private int seatN;
	private string rem_newPaxId = string.Empty;
	private string rem_newPaxSeat = string.Empty;
	private string rem_dbSfsId = string.Empty;
	private string rem_dbSeat = string.Empty;
	private string rem_LeavingPaxId = string.Empty;
	private string rem_SeatLeft = string.Empty;
	private string extensionName = "SIQ"; 
	private string loginErrorMessage = string.Empty;
	
		
	private void SubscribeEvents()
		{
			SFSEvent.onExtensionResponse += OnExtensionResponse;
		}
	
	private void UnSubscribeEvents()
		{
			SFSEvent.onExtensionResponse -= OnExtensionResponse;
		}
	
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
			  loginErrorMessage = ex.ToString();
			 }
	      }
      }
  
	void Start ()
	{
	myself = transform;
	GameObject[] sts = GameObject.FindGameObjectsWithTag("chair");
	 
	 MonoBehaviour.print("sts.length = " + sts.Length);
	 // One slot more than the chair count, since slot 0 is filled separately; chairs named chair1
	 // to chair3 give length 4, and a name such as chair7 among three chairs would fall out of
	 // range.
	 seat_ = new GameObject[sts.Length + 1];
	 MonoBehaviour.print("seat_.length = " + seat_.Length);
	 seat_[0] = GameObject.FindGameObjectWithTag("chair00");
		 
	 foreach (GameObject st in sts)
		{
		 string nam = st.name;
		 // Strips "chair" and converts the rest: "chair02" becomes 2, while a non-numeric
		 // remainder throws.
		 int seatNr = Convert.ToInt32(nam.Replace("chair", string.Empty));
		 seat_[seatNr] = GameObject.Find(nam);
		 }
	}

	void Update ()
	{
	 if (motion == null)
	    {
		// Created once, on the first frame, and reused after that.
		motion = new NetworkTransform(this.gameObject);
		}
	 if (displayPosition)
      {
       MonoBehaviour.print("transformee = " + transform.position.x + ", " + transform.position.y + ", " + transform.position.z + ", " + transform.rotation.x + ", " + transform.rotation.y + ", " + transform.rotation.z + ", " + transform.rotation.w + ", ");
      }  
	  MotionDetect();
    }
    
    void OnExtensionResponse(object data, string type)
     {
		// Check the format of the response and parse accordingly...
		if (type == "str")
			{
			string dataStr = (string)data;
			string[] subs = dataStr.Split('%');
			switch (subs[0])
			{
			 // Every VesPo reply moves this vessel: subs[3] to [5] are the position and subs[6] to
			 // [9] the quaternion's x, y, z and w.
			 case"VesPo":
				string vesselId = subs[2];
				// The server writes decimals with a dot, whatever the client's culture.
				float itemX = Convert.ToSingle(subs[3], CultureInfo.InvariantCulture);
				float itemY = Convert.ToSingle(subs[4], CultureInfo.InvariantCulture);
				float itemZ = Convert.ToSingle(subs[5], CultureInfo.InvariantCulture);
				float itemT = Convert.ToSingle(subs[6], CultureInfo.InvariantCulture);
				float itemU = Convert.ToSingle(subs[7], CultureInfo.InvariantCulture);
				float itemV = Convert.ToSingle(subs[8], CultureInfo.InvariantCulture);
				float itemW = Convert.ToSingle(subs[9], CultureInfo.InvariantCulture);
				PositioningVessel(vesselId, itemX, itemY, itemZ, itemT,itemU,itemV, itemW);
			 break;
			 
			 case "StLi":
			 	rem_dbSfsId = subs[2];
				rem_dbSeat = subs[3];
			    // The seat number must lie within seat_; if the seat has no management script,
			    // this only logs.
			    seatN = int.Parse(rem_dbSeat);
			    seatInstallRmScript = seat_[seatN].GetComponent("DB_VesselSeatsManagement_02") as DB_VesselSeatsManagement_02;
			    if (seatInstallRmScript == null)
			    {
				  Debug.Log(" pas de script dbVesselseatmanagement ");
			    }
			    else
		        {
		         seatInstallRmScript.InstallRemotePlayersOnSeat(rem_dbSfsId, rem_dbSeat);
		        }
			 break;
			 
			 case "UpSt":
			 Debug.Log(" SUIS DANS UPST......................");
			    rem_newPaxId = subs[2];
			    rem_newPaxSeat = subs[3];
			    int remId = int.Parse(rem_newPaxId);
			    int remSeat = int.Parse(rem_newPaxSeat);
			    DB_VesselSeatsManagement_02 seatInstallNwRmPxScript = seat_[remSeat].GetComponent("DB_VesselSeatsManagement_02") as DB_VesselSeatsManagement_02;
			    Debug.Log(smartFox.myUserId + " EST DANS UPST, avec rem_newPaxId = " + rem_newPaxId + ", et rem_newPaxSeat = " + rem_newPaxSeat + ", occupiedSeat = " + (seatInstallNwRmPxScript != null && seatInstallNwRmPxScript.occupiedSeat) + " ......................");
			    if (seatInstallNwRmPxScript != null)
			    {
			     Debug.Log("seatInstallNwRmPxScript!=null");
			     // Skips this client's own id and seats already marked occupied, so nobody is
			     // installed twice on one seat.
			     if (remId != smartFox.myUserId && seatInstallNwRmPxScript.occupiedSeat == false)
			     {
				 Debug.Log(" OKE pour aller dans INSTALLNEWREMOTEPAXONBOARD ");
			     seatInstallNwRmPxScript.InstallNewRemotePaxOnBoard(rem_newPaxId, rem_newPaxSeat);
		         }
			    }
			    else
			    {
				 Debug.Log("seatInstallNwRmPxScript is completely null");
			    }
			 break;
			 
			 case "DlSt":
			    rem_LeavingPaxId = subs[2];
			    rem_SeatLeft = subs[3];
			    int seatLeft = int.Parse(rem_SeatLeft);
			    DB_VesselSeatsManagement_02 seatRemoveRemotePxScript = seat_[seatLeft].GetComponent("DB_VesselSeatsManagement_02") as DB_VesselSeatsManagement_02;
			    // A seat without the script is left unchanged, with no log.
			    if (seatRemoveRemotePxScript != null)
			    seatRemoveRemotePxScript.UnInstallPax(rem_LeavingPaxId, rem_SeatLeft);
			 break;
			}
				
			}
	 }
   
    
    void PositioningVessel(string vesselId, float itemX, float itemY, float itemZ, float itemT,float itemU,float itemV, float itemW)
    {
      // myself is set in Start, so a VesPo reply that arrives earlier is ignored.
      if (myself != null)
				{
				 myself.position = new Vector3( itemX,  itemY,  itemZ);
				 // Builds the rotation straight from the four received values, without normalizing
				 // them.
				 myself.rotation = new Quaternion(itemT, itemU, itemV, itemW);
				}
	}
    
    /// <summary>
    /// Needs motion, which Update creates before calling this; returns whatever UpdateIfDifferent
    /// reports.
    /// </summary>
    public bool MotionDetect()
	 {
	  if (motion.UpdateIfDifferent())
	  {
       return true;
	  }
	  return false;
	 }
	 
	void OnApplicationQuit()
    {
	     UnSubscribeEvents();
    }

	void OnDestroy()
    {
	     UnSubscribeEvents();
    }
}
