using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using SmartFoxClientAPI;

//This script provokes the following results :
// - clean the working tables of the DataBase
// - reset the Vssel position to the general terrian, when clic on the button

public class DB_Management : MonoBehaviour {

	private SmartFoxClient smartFox;
	public bool debug = true;
	private string extensionName="MIQ";
	
	private string loginErrorMessage = string.Empty;
	
	public Vector3 seat_00_PosOffset = Vector3.zero;
	public Quaternion seat_00_RotOffset = Quaternion.identity;
	private GameObject locPlay;
	private GameObject mainVessel;
	private GameObject seat_00;
	private DB_VesselSeatsManagement_02 seat00_Script;
	private DB_PersonalSpells_02 persoSpell_Script; 
	private DB_SeatOnMyOwnShuttle seatShuttleScript;



	private void SubscribeEvents() {
		SFSEvent.onExtensionResponse+=OnExtensionResponse;
	}
	private void UnSubscribeEvents() {
		SFSEvent.onExtensionResponse-=OnExtensionResponse;
	}
	
	void Awake () {
		// Subscribing before the connection is chosen means no response is missed once the
		// connection exists. The matching unsubscribe happens in OnDestroy and OnApplicationQuit.
		SubscribeEvents();
		// Reuses the shared connection when there is one. Otherwise it builds a new client and
		// keeps only the exception text if that fails.
		if (SmartFox.IsInitialized())
			smartFox = SmartFox.Connection;
		else {
			try {
				 smartFox = new SmartFoxClient(debug);
			} catch(Exception ex) {
				loginErrorMessage = ex.ToString();
			}
		}
    }
	
	void Start () {
		locPlay=GameObject.FindGameObjectWithTag("Player");
		mainVessel=GameObject.FindGameObjectWithTag("Vessel");
		
		// The seat is looked up only when a vessel exists. The RzVp handler checks mainVessel
		// and seat_00 before it uses seat00_Script.
		if(mainVessel !=null)
		{
			seat_00=GameObject.FindGameObjectWithTag("chair00");
			if(seat_00 != null) seat00_Script=seat_00.GetComponent<DB_VesselSeatsManagement_02>();

		}


		persoSpell_Script=locPlay.GetComponent<DB_PersonalSpells_02>();
	
	}
	
	void Update () {
		// Every command needs right alt and insert held, with the F key just pressed. GetKeyDown
		// makes each combination send once per press, not once per frame.
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f1")) 
		{
			print ("making way to clean all the tables of the DataBase");
			ArrayList tableToClean = new ArrayList();
			
			// The empty list is passed on purpose: the command name alone tells the extension
			// which table to clear, and "str" asks for a '%'-separated string reply.
			smartFox.SendXtMessage(extensionName,"rzall",tableToClean,"str");
		}
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f2")) 
		{
			print ("making way to clean the table Unity_Players");
			ArrayList tableToClean = new ArrayList();
			
			smartFox.SendXtMessage(extensionName,"rzup",tableToClean,"str");
		}
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f3")) 
		{
			print ("making way to clean the table Global_Scene_Inventory");
			ArrayList tableToClean = new ArrayList();
			
			smartFox.SendXtMessage(extensionName,"rzgsi",tableToClean,"str");
		}
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f4")) 
		{
			print ("making way to clean the table Seats");
			ArrayList tableToClean = new ArrayList();
			
			smartFox.SendXtMessage(extensionName,"rzst",tableToClean,"str");
		}
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f5")) 
		{
			print ("making way to clean the table Vessel_Position");
			ArrayList tableToClean = new ArrayList();
			
			smartFox.SendXtMessage(extensionName,"rzvp",tableToClean,"str");
		}
		if(Input.GetKey ("right alt") && Input.GetKey ("insert") && Input.GetKeyDown ("f6")) 
		{
			print ("making way to clean the Shuttles");
			ArrayList tableToClean = new ArrayList();
			
			smartFox.SendXtMessage(extensionName,"rzsh",tableToClean,"str");
		}
	}

	void OnExtensionResponse(object data, string type)
	{
		if(type == "str") 
		{
			string[] orders;
			string res=(string)data;
			// Replies are '%'-separated. orders[0] is the command, and the fields used below start
			// at index 2, so index 1 is skipped.
			orders=res.Split(new char[]{'%'});
			switch(orders[0])
			{
			case "RzVp":
				if(mainVessel !=null)
				{
					// RzVp needs at least nine fields: position x, y, z in 2 to 4 and rotation x,
					// y, z, w in 5 to 8, with a dot for decimals whatever the client's culture.
					string vesselGeneral_xPos = orders[2];
					string vesselGeneral_yPos = orders[3];
					string vesselGeneral_zPos = orders[4];
					
					string vesselGeneral_t = orders[5]; 
					string vesselGeneral_u = orders[6];
					string vesselGeneral_v = orders[7];
					string vesselGeneral_w = orders[8];
					
					Vector3 mainVeselPos=new Vector3(float.Parse(vesselGeneral_xPos, CultureInfo.InvariantCulture),float.Parse(vesselGeneral_yPos, CultureInfo.InvariantCulture),float.Parse(vesselGeneral_zPos, CultureInfo.InvariantCulture));
					Quaternion mainVeselRot=new Quaternion(float.Parse(vesselGeneral_t, CultureInfo.InvariantCulture),float.Parse(vesselGeneral_u, CultureInfo.InvariantCulture),float.Parse(vesselGeneral_v, CultureInfo.InvariantCulture),
					                                       float.Parse(vesselGeneral_w, CultureInfo.InvariantCulture));
					
					// A seated player is moved to the vessel pose plus the seat offsets instead of
					// the vessel itself. The offset rotation is applied after the vessel rotation.
					if(seat_00 != null && seat00_Script.onChair00 == true)
					{
						Debug.Log("in DB_Management, seat00_Script.onChair00 = "+seat00_Script.onChair00);
						locPlay.transform.position=mainVeselPos+seat_00_PosOffset;
						locPlay.transform.rotation=mainVeselRot*seat_00_RotOffset;
					}else
					{
						mainVessel.transform.position=mainVeselPos;
						mainVessel.transform.rotation=mainVeselRot;
					}
					
					Debug.Log("mainVessel has now resetted its position as : "+mainVessel.transform.position+", "+mainVessel.transform.rotation);

				}

				break;
			case "RzSh":

				Debug.Log("RzSh received");

				GameObject[] potentialShuttles=GameObject.FindGameObjectsWithTag("myShuttle");	
				
				// Every shuttle tagged "myShuttle" is destroyed. Only the one under the local
				// player first frees the player and re-arms the ray on DB_PersonalSpells_02.
				foreach(GameObject shuttle in potentialShuttles)
				{

					if( shuttle.transform.IsChildOf(locPlay.transform))
					{
						Debug.Log("RzSh received, et suis enfant du LocalPlayer");
						Transform myPilotSeat = shuttle.transform.FindChild("PilotSeat");
						seatShuttleScript=myPilotSeat.GetComponent<DB_SeatOnMyOwnShuttle>();
						if(seatShuttleScript != null)
						{
							seatShuttleScript.MakeThePlayerFree();
							persoSpell_Script.readyToFire=true;
						} else { Debug.Log("seatShuttleScript est null ! ");}
					} 
					Destroy(shuttle);
				}

				break;
			}
		}
	}



	private void OnApplicationQuit () {
		UnSubscribeEvents();
	}

	private void OnDestroy () {
		UnSubscribeEvents();
	}
	
	
}
