using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmartFoxClientAPI;

[ExecuteInEditMode]

public class DB_PersonalSpells_02 : MonoBehaviour {

	private SmartFoxClient smartFox;
	public bool debug = true;
	private string extensionName="PIJ";
	private string loginErrorMessage = string.Empty;

	public int NombreSupDePersoSpells=3;//si 3 spells possibles, mais 0, 1 et 2

	public GameObject spell01;
	public Texture buttonTexture ;
	public bool fugace_01;
	public float time_01;
	private float spell01X_Offset;
	public float spell01Y_Offset;
	private float spell01Z_Offset;
	
	public GameObject spell02;
	public bool fugace_02;
	public float time_02;
	public float spell02X_Offset;
	public float spell02Y_Offset;
	public float spell02Z_Offset;
	
	public GUISkin gSkin;
	public bool readyToFire;
	public bool spellToMe;
	public bool spellToOther;
	private int receiverId;

	// correlé à la longeur r_spell, c'est soit meme EnvironmentScale=LEngthExternCoeff
	public float spell02LengthEmitCoeff =1;
	public float spell02LengthReceptCoeff =1;
	public float spell02LengthExternCoeff =1;

	public Vector3 receptionCorrectionFromMe=Vector3.zero;
	public Vector3 receptionCorrectionToMe=Vector3.zero;
	public Vector3 receptionCorrectionOther=Vector3.zero;
	
	
	private GameObject spell;//réceptacle en mémoire vive pour l'objet spell en cours d'instanciation
	private string spellName=string.Empty;//idem pour son nom
	
	private string remoteName=string.Empty;
	private string id=string.Empty;
	private GameObject sp1;
	private GameObject sp2;
	private string receivingRemName=string.Empty;
	private GameObject[] remotePlayersContainer;

	private Vector3 sourceDir;
	private Vector3 targetDir;
	private Vector3 externDir;
	private Quaternion spellSourceOrientation;
	private Quaternion spellTargetOrientation;
	private Quaternion spellExternOrientation;

	private Vector3 offsetSpell_02;//utilisé dans le Emit, pour définir rotation et NewPos (evitent le blocage sur le lookAt)
	private Vector3 relativeStartPoint;//relatif au point de départ du joueur avant qu'il ne tourne. La pos est a prendre en relatif

	
	private static string levelCod=string.Empty;
	private int index;
	private BitArray tab;
	private float x;
	private float y;
	private float z;
	private float t;//var pour la rot du player, et pour (p)assigner le spell
	private float u;//var rotation du spell à lui même en référence à sa rotation d'origine
	private float v;
	private float w;
	
	
	private void SubscribeEvents() {
		SFSEvent.onUserLeaveRoom+=OnUserLeaveRoom;
		SFSEvent.onExtensionResponse+=OnExtensionResponse;
	}
	private void UnSubscribeEvents() {
		SFSEvent.onUserLeaveRoom-=OnUserLeaveRoom;
		SFSEvent.onExtensionResponse-=OnExtensionResponse;
		//St les delegues des 2 events ont des parametres qui different.
	}
	
	void Awake () {
		

		SubscribeEvents();
		if (SmartFox.IsInitialized())
			smartFox = SmartFox.Connection;
		else {
			try {
				 smartFox = new SmartFoxClient(debug);
			} catch(System.Exception ex) {
				loginErrorMessage = ex.ToString();
			}
		}
		// One toggle bit per persistent spell slot, all starting true. PrepareSpell indexes it
		// with spellNr 1 or 2, so NombreSupDePersoSpells must be at least 3.
		tab=new BitArray(NombreSupDePersoSpells);
		for (int b=0 ; b<tab.Length ; b++ ){ tab[b]=true ;}
	}

	void Start () {

	}
	
	void Update () 
	{
		// The level code is read every frame so that CheckRights and OnGUI always see the value
		// DB_DefineLocalPlayer_02 holds now.
		DB_DefineLocalPlayer_02 script=(DB_DefineLocalPlayer_02)gameObject.GetComponent("DB_DefineLocalPlayer_02");//must stay in Update() to be right calculated in update() method of LocalPlayer
	
		levelCod=script.levCode;
		
		x = transform.position.x;
		y = transform.position.y;
		z = transform.position.z;
		// Only the y and w rotation components are copied. t and v stay at their default of zero,
		// so locally created spells start from a partial quaternion, and the aura's rotation is
		// then overwritten.
		u = transform.rotation.y;
		w= transform.rotation.w;
		
		//starting the ray remote / local on which the spell travels
		if( remotePlayersContainer != null)
		{
			foreach ( GameObject gm in remotePlayersContainer)//par réf àPICKE, la collecte des remotPlayer ...
			{
				if((bool)gm)
				{
					string rempl_name=gm.transform.name;
				
					// The outgoing ray's z scale grows with the distance to its target. For
					// example, 20 units with spell02LengthEmitCoeff 2 gives a scale.z of 10.
					if(rempl_name == remoteName && (bool)sp2)
					{
						//calcul de la distance du joueur par rapport au spell, pour adapter la longueur de celui ci à la portée
						Vector3 scale=sp2.transform.localScale;
						scale.z=Vector3.Distance(transform.position, gm.transform.position)/spell02LengthEmitCoeff;

						sp2.transform.localScale = scale;
						


						//création d'un vecteur de distance écran
							
						targetDir = gm.transform.position - transform.position + receptionCorrectionFromMe;


						// LookRotation gets a zero vector when target and player overlap with no
						// correction offset.
						spellTargetOrientation=Quaternion.LookRotation(targetDir);
						sp2.transform.rotation=spellTargetOrientation;
						
					}
					
					if(spellToMe)
					{
						// "150(Clone)" is the name Unity gives an instance of the prefab named
						// "150". That prefab is the ray attached to a remote player that is aiming
						// at this player.
						Transform spGhostFromMe= gm.transform.Find("150(Clone)");//just to be safe, because FindChild eventually return null
						if((bool) spGhostFromMe)
						{
							//changement du scale (longueur du spell) par rapport à la distance enemyPlayer - localplayer
							Vector3 spell_envScale_clone=spGhostFromMe.transform.localScale;
							spell_envScale_clone.z=   Vector3.Distance(gm.transform.position,transform.position)/spell02LengthReceptCoeff;
							spGhostFromMe.transform.localScale= spell_envScale_clone;
							

							sourceDir=transform.position  -  gm.transform.position  +receptionCorrectionToMe;
							spellSourceOrientation=Quaternion.LookRotation(sourceDir);
							spGhostFromMe.transform.rotation=spellSourceOrientation;
						}
					}// in if SpellToMe

					if(spellToOther && (bool)sp2 && rempl_name == receivingRemName )
					{
						Vector3 scale=sp2.transform.localScale;

						// The reception coefficient is used when the ray is not aimed at this user
						// and the ray is not armed. In every other case the extern coefficient
						// sets the length.
						if( receiverId !=smartFox.myUserId  &&  readyToFire==false) //not free the flaot sp2, because not in space
						{

							scale.z=Vector3.Distance(sp2.transform.position, gm.transform.position)/spell02LengthReceptCoeff;

						} else//free the float, because now in ZeroGround
						{
							scale.z=Vector3.Distance(sp2.transform.position, gm.transform.position)/spell02LengthExternCoeff;
						}
						sp2.transform.localScale = scale;

						externDir= gm.transform.position - sp2.transform.position  +receptionCorrectionOther;
						spellExternOrientation=Quaternion.LookRotation(externDir);
						sp2.transform.rotation=spellExternOrientation;


						

						}// in if spellToOther
					}
				}//in Ghost forEach
			}// in governer IF 
		}// in method Update
	
	/// <summary>////////////////////////////// GUI functions, PRESSING BUTTONS .....///////////////////////////////////////////////
	/// ////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
	
	private bool CheckRights(string spell)
	{
		bool isAllowed=false;
		string localType;

		string[] SpellTableGM = Rights.spellArrayGM; 
		string[] SpellTableRC = Rights.spellArrayRC; 
		string[] SpellTableAlpha=Rights.spellArrayAlpha;
		string[] SpellTableLambda=Rights.spellArrayLambda;
		string[] SpellTableZero =Rights.spellArrayZero;
		
		// Any level code that contains "01Reg" shares one table, and every other code must match
		// exactly. An empty code uses the Zero table, and an unknown code allows nothing.
		if(levelCod.Contains("01Reg"))
			localType="01Reg";
		else	
			localType=levelCod;

		switch(localType)
		{
		case "":
			for(int i=0;i< SpellTableZero.Length;i++) 
			
			{
				if( SpellTableZero[i] == spell)
				{
					isAllowed=true;
					return isAllowed;
				}
			}

			break;
		case "111111":
			for(int j=0;j< SpellTableGM.Length;j++) 
			{
				if(spell==SpellTableGM[j])
				{
					isAllowed=true;
					return isAllowed;
				}
			}
			break;
			
		case "01Reg":
			for(int k=0;k< SpellTableRC.Length;k++) 
			{
				if(SpellTableRC[k] == spell)
				{
					isAllowed=true;
					return isAllowed;
				}
			}
			break;
			
		case  "001" ://alphatest
			for(int l=0;l< SpellTableAlpha.Length;l++) 
			{
				if(SpellTableAlpha[l] == spell)
				{
					isAllowed=true;
					return isAllowed;
				}
			}
			break;
			
		case "123456" :
			for(int m=0;m< SpellTableLambda.Length;m++) 
			{
				if(SpellTableLambda[m] == spell)
				{
					isAllowed=true;
					return isAllowed;
				}
			}
			break;
		default:
			break;
		}
		return isAllowed; 
	}

	public void MessageFromRemote(string message, string id){// first to emit the shoot spell (calling the chatPanel commande of RemoteChat)

		// A remote request only fires the ray while it is armed, and it targets that remote's id.
		if(readyToFire==true)
		{
		remoteName="remote_"+id;
		PrepareSpell(spell02.name, id, 2 ,fugace_02 , time_02);

		}
	}

	void OnGUI () {
		GUI.skin=gSkin;
		GUI.contentColor=Color.blue;
		string readyChar="Ray\n";
		if(readyToFire==true)
		readyChar+="On";
		else
		readyChar+="Off";


		if(StaticSwitches.display)
		{
		if(GUI.Button(new Rect(Screen.width-100,Screen.height-50, 43, 43),  "Aura"))
		{
			spellName=spell01.name;
			PrepareSpell(spellName, string.Empty, 1 ,fugace_01 , time_01);
		}
		
		// The ray button is shown only on level "111111". The first press arms the ray, and the
		// second sends it and disarms it.
		if(levelCod=="111111" && GUI.Button(new Rect(Screen.width-150,Screen.height-50, 43, 43), readyChar ))
		{
			spellName=spell02.name;
			if(readyToFire==false)
			{
				readyToFire=true;
			}else
			{
				PrepareSpell(spellName, id, 2 ,fugace_02 , time_02);
				readyToFire=false;
			}
		}
		}
	}// in method On GUI

	
	/*/////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
	/*me generique pour afficher les info relatives au spell, à la durée de vie locale, modifier la liste dans le player,etc...utiliser pour maintenir lemessage si non fugace*/
	private void PrepareSpell(string spell, string toRemoteId, int spellNr, bool fugace, float time){
		if(CheckRights(spell))
		{
		if(!fugace)
		{
			// A persistent spell toggles: the first call sends it and the next call deletes it. A
			// fugace spell is always sent, and the delete is scheduled after time seconds.
			if (tab[spellNr])
			{

				SendNetworkPersonalSpell(spell, toRemoteId);

				tab[spellNr]=false;}
			else
			{
				DeleteNetworkPersonalSpell(spell);
				tab[spellNr]=true;}
				
			}
		else
		{
				SendNetworkPersonalSpell(spell, toRemoteId);
				StartCoroutine(FugaceShutDown(time, spell));

		}
		}
	}
	
	IEnumerator FugaceShutDown(float time, string spell){
		// When the timer ends the ray is also disarmed, even for the aura.
		yield return new WaitForSeconds(time);
		DeleteNetworkPersonalSpell(spell);	
		readyToFire=false;
	}
	/*/////////////////////////////////////////////////////////////////////////////////////////////////////////////////
	/////////////////////////////////////////////////////////////////////////////////////////////////////////////////*/
	
	
	/* send and delete, one single persoSpell to all the others but OneSelf*/
	//the PG name is already inside roomVariables, 0 need to be added when we sendXtMessage. 
	
	/*////////////Personal Spells section 1 :SEND/DELETE attempts TO ROOM VARIABLE */
	private void SendNetworkPersonalSpell(string effect)
	{
		ArrayList spellEffect = new ArrayList();
		spellEffect.Add(effect);		
		smartFox.SendXtMessage(extensionName,"AdSp",spellEffect,"str");
	}
	private void SendNetworkPersonalSpell(string effect, string destinary)
	{
		ArrayList spellEffect = new ArrayList();
		spellEffect.Add(effect);		
		spellEffect.Add(destinary);		
		// "AdTSp" carries a destination as its second item. Callers pass an empty string for the
		// aura.
		smartFox.SendXtMessage(extensionName,"AdTSp",spellEffect,"str");
	}
	
	private void DeleteNetworkPersonalSpell(string effect)
	{
		ArrayList spellEffect = new ArrayList();
		spellEffect.Add(effect);		
		smartFox.SendXtMessage(extensionName,"DlSp",spellEffect,"str");
	}
	/*////////////Personal Spells section 1ends*/
	
	
	/*////////////Personal Spells section 2 : handling local and remote avatar spells*/
	
	
	void OnExtensionResponse(object data, string type)
	{
		if(type == "str") 
		{
			string[] orders;
			string res=(string)data;
			orders=res.Split(new char[]{'%'});
			
			switch(orders[0])
				
			{
			case "Sp"://managing spell creation in case of possible triple response
				
				string effect = orders[2];
				// "Sp" needs at least six fields: effect, owner id, owner name and receiver id in
				// 2 to 5. int.Parse throws on a malformed owner id.
				int spellOwnerId = int.Parse(orders[3]);
				string spellOwnerName= orders[4];
				string spellReceiverId= orders[5];
				
				// The owner builds the local copy here, and CreateRemoteAvatarSpell still runs for
				// everyone. It finds objects only by "remote_"+owner id, so the owner gets no
				// second copy unless such an object exists.
				if(spellOwnerId == smartFox.myUserId)//check if this instance is the owner of the spell, to assert variable control, and to prevent double spells in case of reassignment
				{ 
					CreateLocalAvatarSpell(effect,  spellOwnerId, spellOwnerName);
				}
				
				CreateRemoteAvatarSpell(effect ,spellOwnerId, spellOwnerName,  spellReceiverId);//manageTriple spell reponse : local (redundant process), remote and last one, that is new
				break;
					
			case "DSp":
				string remaEffect= orders[2];
				int rankId = int.Parse(orders[3]);
				string rankName= orders[4];
				DeleteOwnAvatarSpell(remaEffect, rankId, rankName);
				break;
				
			case "SpLi"://create spells if subscribing in a Level where other avatars give spells
				
				string leffect = orders[2];
				int lspellOwnerId = int.Parse(orders[3]);
				string lspellOwnerName= orders[4];
				string lspellDestinary= orders[5];
				
				// The level-entry list skips this user's own spells, because those are not
				// recreated on entry.
				if(lspellOwnerId != smartFox.myUserId)//check if this instance is the owner of the spell, to assert variable control, and to prevent double spells in case of reassignment
				{ 
					CreateRemoteAvatarSpell(leffect ,lspellOwnerId, lspellOwnerName, lspellDestinary);
				}
				
				break;
			}
		}
	}/*////////////Personal Spells section 2 ends*/
	
	private void CreateLocalAvatarSpell(string effect, int spellOwnerId, string spellOwnerName)
	{
		switch(effect)
		{
		case "141":

			sp1=(GameObject)Instantiate(spell01 , new Vector3(x+spell01X_Offset, y+spell01Y_Offset, z+spell01Z_Offset),new Quaternion(t, u, v, w));
			sp1.transform.rotation=transform.rotation;
			sp1.transform.parent=transform;
			MA_SpellOwner auraOwner=(MA_SpellOwner)sp1.GetComponent("MA_SpellOwner");
			auraOwner.ownerCode=spellOwnerId; 
			auraOwner.ownerName=spellOwnerName;
			break;
			
		case "150":	// we do need to instantiate here, because otherwise say we're locPlay(on mac, maybe it waits for an update oeprations, that is after the Ray attachment)
		
			offsetSpell_02= new Vector3(spell02X_Offset, spell02Y_Offset, spell02Z_Offset);
			// The offset is converted from the player's local space, so the ray starts at the same
			// spot relative to the player whichever way the player faces.
			relativeStartPoint=transform.TransformPoint(offsetSpell_02);		//explains why it is required to be under an "Update", and not simply a start
			sp2=(GameObject)Instantiate(spell02 , relativeStartPoint,new Quaternion(t, u, v, w));
			// The position is set again after Instantiate so the ray sits exactly at
			// relativeStartPoint before it is parented.
			sp2.transform.position=relativeStartPoint;
			sp2.transform.parent=transform;
			MA_SpellOwner rayOwner=(MA_SpellOwner)sp2.GetComponent("MA_SpellOwner");
			rayOwner.ownerCode=spellOwnerId; 
			rayOwner.ownerName=spellOwnerName;
			break;
		//-------------------------------------------------------------------------------------
		
		}// in switch
	}

	private void CreateRemoteAvatarSpell(string effect, int spellOwnerId, string spellOwnerName, string spellReceiverId)
	{
		//enrichissement du code. Comme les spells sont reçus par la Room, et repartis à tous les participants,
		// il faut controler à chacun s'il se reconnait bien le destinatiare (soit altruiste, soit unique)
		if(spellReceiverId != "z")//cas du spell2, avec de l'altruisme pour diffusion du spell à d'autres joueurs que moi
		{
			receivingRemName="remote_"+spellReceiverId;
			receiverId=int.Parse(spellReceiverId);

			// Only one of these flags is set per message. Both are cleared only when a spell is
			// deleted.
			if(receiverId==smartFox.myUserId) spellToMe=true;
			else spellToOther=true;
		}



		//-------redondance du codeavec fonk, pusique necessair subscribing
		remotePlayersContainer=GameObject.FindGameObjectsWithTag("Humanoid");
		// FindGameObjectsWithTag returns an empty array rather than null, so the null check below
		// never fails.


		

		if( remotePlayersContainer != null)
		{
			foreach ( GameObject gm in remotePlayersContainer)
			{
				string rempl_name=gm.transform.name;
				if(rempl_name == "remote_"+spellOwnerId)//stay closed, cause it evaluates at each HasSent
				{
					float _x=gm.transform.position.x; float _y =gm.transform.position.y;float _z=gm.transform.position.z;
					float _t=gm.transform.rotation.x;
					float _u=gm.transform.rotation.y; float _v=gm.transform.rotation.z;float _w=gm.transform.rotation.w;
					
					switch(effect)
					{
					case "141":
						sp1=(GameObject)Instantiate(spell01 , new Vector3(_x + spell01X_Offset, _y + spell01Y_Offset, _z + spell01Z_Offset),new Quaternion(_t, _u, _v, _w)); 
						sp1.transform.parent=gm.transform;
						MA_SpellOwner auraOwner=(MA_SpellOwner) sp1.GetComponent("MA_SpellOwner");
						auraOwner.ownerCode=spellOwnerId; auraOwner.ownerName=spellOwnerName;
						
						break;
						
					case "150":
						sp2=(GameObject)Instantiate(spell02 , new Vector3(_x + spell02X_Offset, _y +spell02Y_Offset, _z + spell02Z_Offset),new Quaternion(_t, _u, _v, _w)); 
						sp2.transform.parent=gm.transform;
						
						
						MA_SpellOwner rayOwner=(MA_SpellOwner) sp2.GetComponent("MA_SpellOwner");
						rayOwner.ownerCode=spellOwnerId; rayOwner.ownerName=spellOwnerName;
						break;
					}//in switch
				}
			}// in forEch
		}//in fonk create remote spell
	
	
	}
	private void DeleteOwnAvatarSpell(string eff, int spOwnerId, string spOwnerName)
	{
		
		//recupérer tous les spells de la scene
		GameObject[] spellContainer=GameObject.FindGameObjectsWithTag("AvSpell");
		//s'il ya des spell
		if( spellContainer != null)
		{
			foreach ( GameObject go in spellContainer)
			{//s'il y en a un qui contient "141" dans son nom
				// The match is on a substring of the object name, such as "150" in "150(Clone)". A
				// spell is removed when either the owner id or the owner name matches.
				if(go.name.Contains(eff))
				{
					MA_SpellOwner spo=(MA_SpellOwner) go.GetComponent("MA_SpellOwner");
					string ownerName=spo.ownerName;
					int ownerid=spo.ownerCode;
					if(go.tag ==  "AvSpell")
					{
						if(spOwnerId == ownerid ||ownerName == spOwnerName)//to check if the spell is created by same owner who destroy it
						{
						Destroy(go);
						spellToMe=false;
						spellToOther=false;
						}		
					}
				}
			}
		}
	}
	
	void OnUserLeaveRoom(int roomId, int userId, string userName)
	{
		string id=userId.ToString();
		string remoteInstanceName="remote_"+id;
		// Only the player currently targeted by the local ray triggers a delete request for that
		// ray; the ray's toggle then creates again.
		if(remoteInstanceName==remoteName )//if something is alive(changing scene) that too !!!
		{
			DeleteNetworkPersonalSpell(spell02.name);
			tab[2]=true;
			remoteName=string.Empty;
		}
	}

	void OnDestroy () {
		UnSubscribeEvents();
	}
	
}
