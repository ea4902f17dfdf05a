/*
 * Turns key presses into networked particle effects and draws the effects the server reports back.
 * Update reads the object's pose, maps each key and modifier pair to a numeric effect code, checks
 * the player's rights for it, and toggles it: one press asks the server to add the item, the next
 * asks it to delete it, with the per-code state kept in the bit array tab. Server replies reach
 * OnExtensionResponse as '%'-separated strings, and CreateItem or StartRemoteEffect routes each
 * one to a GenerateNN method. That method either spawns emitterNN stamped with its owner or
 * removes that owner's copies through StopOneSpell.
 */
using SmartFoxClientAPI;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class DB_MA_FugaceItems_02 : MonoBehaviour {

	/// <summary>
	/// The event is static on SFSEvent, so this handler hears every extension response the client
	/// receives, not only those for extensionName. OnExtensionResponse tells them apart only by the
	/// type argument and the first '%' field. Awake calls this before any client exists, which
	/// works because the subscription does not depend on smartFox.
	/// </summary>
	void SubscribeEvents()
	{
		SFSEvent.onExtensionResponse += OnExtensionResponse;
	}

	/// <summary>
	/// Called from OnDestroy, so the handler does not outlive the object.
	/// </summary>
	void UnSubscribeEvents()
	{
		SFSEvent.onExtensionResponse -= OnExtensionResponse;		
	}

	/// <summary>
	/// Connection used by every outgoing message. Awake sets it either to the shared connection or
	/// to a client built here; if building that client throws, it stays null.
	/// </summary>
	private SmartFoxClient smartFox;

	/// <summary>
	/// Length of tab. Effect codes are used directly as bit indices and go up to 140, so this must
	/// stay above 140. Being public, a value set in the inspector replaces 141.
	/// </summary>
	public int NombreSupDeSpells = 141;
	/// <summary>
	/// Each emitterNN is the prefab that GenerateNN instantiates for effect code NN. Numbers with
	/// no field, such as 17 to 20 or 66 to 79, have no effect code in this class. Every field a
	/// GenerateNN uses must be assigned, because Instantiate throws when given a null object.
	/// </summary>
	public GameObject emitter01;
	public GameObject emitter02;
	public GameObject emitter03;
	public GameObject emitter04;
	public GameObject emitter05;
	public GameObject emitter06;
	public GameObject emitter07;
	public GameObject emitter08;
	public GameObject emitter09;
	
	public GameObject emitter10;
	public GameObject emitter11;
	public GameObject emitter12;
	public GameObject emitter13;
	public GameObject emitter14;
	public GameObject emitter15;
	public GameObject emitter16;
	
	public GameObject emitter21;
	public GameObject emitter22;
	public GameObject emitter23;
	public GameObject emitter24;
	public GameObject emitter25;
	public GameObject emitter26;
	public GameObject emitter27;
	public GameObject emitter28;
	public GameObject emitter29;
	public GameObject emitter30;
	
	
	public GameObject emitter31;
	public GameObject emitter32;
	public GameObject emitter33;
	public GameObject emitter34;
	public GameObject emitter35;
	public GameObject emitter36;
	public GameObject emitter37;
	public GameObject emitter38;
	public GameObject emitter39;
	public GameObject emitter40;
	
	public GameObject emitter41;
	public GameObject emitter42;
	public GameObject emitter43;
	public GameObject emitter44;
	public GameObject emitter45;
	public GameObject emitter46;
	public GameObject emitter47;
	public GameObject emitter48;
	public GameObject emitter49;
	public GameObject emitter50;
	
	public GameObject emitter51;
	public GameObject emitter52;
	public GameObject emitter53;
	public GameObject emitter54;
	public GameObject emitter55;
	public GameObject emitter56;
	public GameObject emitter57;
	public GameObject emitter58;
	public GameObject emitter59;
	public GameObject emitter60;
	
	public GameObject emitter61;
	public GameObject emitter62;
	public GameObject emitter63;
	public GameObject emitter64;
	public GameObject emitter65;
	
	public GameObject emitter80;
	public GameObject emitter81;
	public GameObject emitter82;
	public GameObject emitter83;
	public GameObject emitter84;
	public GameObject emitter85;
	public GameObject emitter86;
	public GameObject emitter87;
	public GameObject emitter88;
	public GameObject emitter89;
	
	public GameObject emitter90;
	public GameObject emitter91;
	public GameObject emitter92;
	public GameObject emitter93;
	public GameObject emitter94;
	public GameObject emitter95;
	public GameObject emitter96;
	public GameObject emitter97;
	public GameObject emitter98;
	public GameObject emitter99;
	
	public GameObject emitter100;
	public GameObject emitter101;
	public GameObject emitter102;
	public GameObject emitter103;
	public GameObject emitter104;
	public GameObject emitter105;
	public GameObject emitter106;
	public GameObject emitter107;
	public GameObject emitter108;
	public GameObject emitter109;
	
	public GameObject emitter110;
	public GameObject emitter111;
	public GameObject emitter112;
	
	public GameObject emitter120;
	public GameObject emitter121;
	public GameObject emitter122;
	public GameObject emitter123;
	public GameObject emitter124;
	public GameObject emitter125;
	public GameObject emitter126;
	public GameObject emitter127;
	public GameObject emitter128;
	public GameObject emitter129;
	
	public GameObject emitter130;
	public GameObject emitter131;
	public GameObject emitter132;
	public GameObject emitter140;

	/// <summary>
	/// Set once GetItemsList has run, so the item list is requested once per component lifetime;
	/// nothing in this class sets it back to false.
	/// </summary>
	private bool	verified;
	/// <summary>
	/// Extension name passed to every SendXtMessage call.
	/// </summary>
	private string extensionName = "IIQ";
	/// <summary>
	/// Passed to the SmartFoxClient constructor in Awake; it has no effect when an existing
	/// connection is reused.
	/// </summary>
	public bool  	debug;
	/// <summary>
	/// Receives the exception text when building the client in Awake fails; stays empty when
	/// construction succeeds.
	/// </summary>
	private string  ErrorMessage = string.Empty;

	/// <summary>
	/// Static, so every instance shares one level code. Start overwrites it from the local player,
	/// and CheckRights and the left alt + b and left alt + v bindings in Update read it.
	/// </summary>
	private static string  levelCod = string.Empty;
	private static string  spell = string.Empty;	
	/// <summary>
	/// The LocalPlayer object found in Start; Update uses it to decide when to request the item
	/// list.
	/// </summary>
	private GameObject 	father;
	/// <summary>
	/// Code and index chosen by the last binding Update handled. InitiateEffect sends the
	/// typeEffect field rather than its own effect argument, so both fields must be set together
	/// before the call.
	/// </summary>
	private string      typeEffect;
	private int			index;
	/// <summary>
	/// One bit per effect code: true means the next press asks the server to create that effect,
	/// false means it asks for deletion. Awake sets every bit true, InitiateEffect flips one bit
	/// per press, and the Out (own id) and Cln replies set them all back to true.
	/// </summary>
	private System.Collections.BitArray tab;
	
	/// <summary>
	/// Pose sent with AdIt. Update writes x, y and z from the position and u and w from the
	/// rotation's y and w parts; t and v are not written in this class and keep their default 0.
	/// </summary>
	float x;
	float y;
	float z;
	float t;
	float u;
	float v;
	float w;
	
		
	/// <summary>
	/// Runs before Start, so the connection and tab are ready before Update's first key check.
	/// </summary>
	void Awake()
	{
		SubscribeEvents();

		// Reuses the shared connection when SmartFox reports one; otherwise this component creates
		// its own client, separate from any other component's.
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
			catch (System.Exception e)
			{
			 	// The failure is only stored. Awake goes on and still builds tab, leaving smartFox
			 	// null.
			 	ErrorMessage = e.ToString();
			}
		}
		
		// A new BitArray of length n has every bit false, so the loop below is what puts every
		// code in the create state.
		tab = new System.Collections.BitArray(NombreSupDeSpells);
		
		
		for (int i=0; i<tab.Length; i++)
		{
			tab[i] = true;
		}		
	}
	

	/// <summary>
	/// GameObject.Find returns null when no active object is named LocalPlayer, and the next line
	/// then throws; the same happens when that object has no DB_DefineLocalPlayer_02.
	/// </summary>
	void Start () 
	{
		father 		=	GameObject.Find("LocalPlayer");
		DB_DefineLocalPlayer_02 script = father.GetComponent<DB_DefineLocalPlayer_02>();
		// The level code is copied once; a later change on the player script is not seen by
		// CheckRights.
		levelCod 	=   script.levCode;
	}
		
	
	
	public  void OnDebugMessage(string message)
	{
		Debug.Log("[SFS DEBUG] " + message);
	}
	
	
	
	/// <summary>
	/// Returns true only when the enter flag is set and the spell code appears in the list the
	/// current level code selects. Any level code containing '01Reg' uses the RC list, '111111'
	/// uses the GM list, '123456' uses the Lambda list, and every other code, empty included,
	/// returns false. Example: levelCod '01Reg07' with spell '127' is normalized to '01Reg' and
	/// looked up in Rights.spellArrayRC.
	/// </summary>
	private bool CheckRights(string spell)
	{
		bool check = false;
		
		string monLevCod;
		string[] listGM = Rights.spellArrayGM;
		string[] listRC = Rights.spellArrayRC;
		string[] listLambda = Rights.spellArrayLambda;
		
		// Without the enter flag, check stays false and no list is searched.
		if(EnterKeyFree())
		{
			// Contains rather than equality, so every level code holding '01Reg', like '01Reg12',
			// shares one rights list; the other level codes must match a case exactly.
			if(levelCod.Contains("01Reg")) monLevCod = "01Reg";
			else monLevCod = levelCod;
			
			// Each loop breaks at the first match, so a code listed twice gives the same result as
			// one listed once.
			switch(monLevCod)
			{
				case "" :
					break;
				
				case "111111":
					for(int l=0; l<listGM.Length; l++)
					{
						if(spell == listGM[l])
						{
							check = true;
							break;
						}
					}
					break;	
				
				case "01Reg":
					for(int r=0; r<listRC.Length; r++)
					{
						if(listRC[r] == spell)
						{
							check = true;
							break;
						}
					}
					break;
					
					
				case "123456":
					for(int a=0; a<listLambda.Length; a++)
					{
						if(listLambda[a] == spell)
						{
							check = true;
							break;
						}
					}
					break;
				
			}		
			return check;
		}		
		else return check;
	}
	
	
	/// <summary>
	/// Reads the enter flag of DB_GlobalGUI_00 on the object named NetworkController. The scene is
	/// searched by name on every call, and Update may call this several times in one frame; if the
	/// object or component is absent the call throws.
	/// </summary>
	private bool EnterKeyFree()
	{
		GameObject 				netControl	= GameObject.Find("NetworkController"); //par NetworkController
		DB_GlobalGUI_00 		script	= netControl.GetComponent<DB_GlobalGUI_00>();
		
		return script.enter;
	}
	
		
	
	/// <summary>
	/// Runs each frame: refreshes the pose that outgoing AdIt messages carry, requests the item
	/// list once the object sits under the local player, and then tests every key binding.
	/// </summary>
	void Update () 
	{

		// The pose is read before any key test, so the values sent with a press match the object's
		// position in that same frame.
		x 	=	this.transform.position.x;
		y 	=	this.transform.position.y;
		z 	=	this.transform.position.z;
		
		// These are quaternion components, not Euler angles: rotation.y goes to u and rotation.w
		// to w.
		u 	=	this.transform.rotation.y;
		w 	=	this.transform.rotation.w;
		
		// IsChildOf is true for a child at any depth and for father itself, so this fires on the
		// first frame the object is under LocalPlayer. father must already be set, which Start
		// does before the first Update.
		if(!verified && this.transform.IsChildOf(father.transform))
		{
			GetItemsList();
			verified = true;
		}

		
	
		// While the static flag is set, no binding is read at all, so presses in that time are
		// dropped, not queued.
		if(!StaticSwitches.hitWebScreen)
		{
			
			
			// Each binding is a separate if, not an else-if, so every block whose key and
			// modifiers match in a frame fires. && stops at the first false term, so EnterKeyFree
			// and CheckRights run only once the key went down this frame. The negated modifiers
			// keep plain letters apart from their other forms: c alone gives 01, c with right
			// shift gives 51.
			if (Input.GetKeyDown("c") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt")) && EnterKeyFree() && CheckRights("01"))//abanico 
			{
				typeEffect = "01";
				index = 1;
				InitiateEffect(typeEffect, index);
			}
			// h, f, k, n, g, l, o, u, i, j and y exclude only right shift, since none of them has
			// a left alt binding; c, v, r, p and b also exclude left alt because left alt forms of
			// them exist.
			if (Input.GetKeyDown("h") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("02"))//cohete
			{
				typeEffect = "02";
				index = 2;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("f") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("03"))//abanico fugaz
			{
				typeEffect = "03";
				index = 3;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("k") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("04"))//conos
			{
				typeEffect = "04";
				index = 4;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("n") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("05"))//cohetes fugaces
			{
				typeEffect = "05";
				index = 5;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("v") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt")) && EnterKeyFree() && CheckRights("06"))//cubo_arriba_abajo
			{
				typeEffect = "06";
				index = 6;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("g") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("07"))//derecha_izquier
			{
				typeEffect = "07";
				index = 7;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("l") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("08"))//zigzag
			{
				typeEffect = "08";
				index = 8;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("o") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("09"))//spin_der_izq
			{
				typeEffect = "09";
				index = 9;
				InitiateEffect(typeEffect, index);
			}
			// r alone gives 10; r with right shift gives 60 and r with left alt gives 100, the
			// negated modifiers keeping the three apart.
			if (Input.GetKeyDown("r") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt")) && EnterKeyFree() && CheckRights("10"))//x01_spin_abajo_arriba 
			{
				typeEffect = "10";
				index = 10;
				InitiateEffect(typeEffect, index);
			}
			// p alone gives 11; with right shift it gives 61, with left alt 140.
			if (Input.GetKeyDown("p") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt"))  && EnterKeyFree() && CheckRights("11"))//x02_zzz_abajo  
			{
				typeEffect = "11";
				index = 11;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("u")  && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("12"))//x03_zzz_der_izq  
			{
				typeEffect = "12";
				index = 12;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("i")  && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("13"))//x04_zzz_arriba_abajo  
			{
				typeEffect = "13";
				index = 13;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("j")  && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("14"))//x05_zzz_der_izq3  
			{
				typeEffect = "14";
				index = 14;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("y")  && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("15"))//x06_zzz_der_izq4  
			{
				typeEffect = "15";
				index = 15;
				InitiateEffect(typeEffect, index);
			}
			// b alone gives 16; b with left alt goes to the level-dependent block further down,
			// which yields 101 to 112.
			if (Input.GetKeyDown("b") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt"))  && EnterKeyFree() && CheckRights("16"))//x07_zzz_der_izq4  
			{
				typeEffect = "16";
				index = 16;
				InitiateEffect(typeEffect, index);
			}
			// Right shift with the top-row digits 1 to 9 and then 0 gives codes 21 to 30, so 0
			// maps to 30, not 20. The modifier uses GetKey and must be held, while the digit uses
			// GetKeyDown and fires once per press.
			if (Input.GetKeyDown("1") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("21"))//ray: disco
			{
				typeEffect = "21";
				index = 21;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("2") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("22"))//ray_cono
			{
				typeEffect = "22";
				index = 22;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("3") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("23"))//ray_abanico
			{
				typeEffect = "23";
				index = 23;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("4") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("24"))//ray_trëbol
			{
				typeEffect = "24";
				index = 24;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("5") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("25"))//ray_molinete
			{
				typeEffect = "25";
				index = 25;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("6") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("26"))//ray_dardo
			{
				typeEffect = "26";
				index = 26;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("7") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("27"))//ray_runner
			{
				typeEffect = "27";
				index = 27;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("8") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("28"))//ray_corona
			{
				typeEffect = "28";
				index = 28;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("9") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("29"))//ray_bipolo
			{
				typeEffect = "29";
				index = 29;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("0") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("30"))//ray_descarga
			{
				typeEffect = "30";
				index = 30;
				InitiateEffect(typeEffect, index);
			}
			
			// Left alt with digits 1 to 9 gives codes 31 to 39; left alt with 0 has no binding in
			// this group.
			if (Input.GetKeyDown("1") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("31"))///cometa
			{
				typeEffect = "31";
				index = 31;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("2") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("32"))//cometa_fugaz
			{
				typeEffect = "32";
				index = 32;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("3") && Input.GetKey("left alt")  && EnterKeyFree() && CheckRights("33")) ///lego
			{
				typeEffect = "33";
				index = 33;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("4") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("34"))//cof_de_cubos
			{
				typeEffect = "34";
				index = 34;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("5") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("35"))//cubo_fugaz
			{
				typeEffect = "35";
				index = 35;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("6") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("36"))//Lego_der_izq
			{
				typeEffect = "36";
				index = 36;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("7") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("37"))//rat_spin_a_b
			{
				typeEffect = "37";
				index = 37;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("8") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("38"))//rat_perfecta
			{
				typeEffect = "38";
				index = 38;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("9") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("39"))//rat_descendente
			{
				typeEffect = "39";
				index = 39;
				InitiateEffect(typeEffect, index);
			}
			// Codes 40 to 50 mix the down, up and right alt modifiers.
			if (Input.GetKeyDown("0") && Input.GetKey("down") && EnterKeyFree() && CheckRights("40")) //punto_azul_verde_abajo
			{
				typeEffect = "40";
				index = 40;
				InitiateEffect(typeEffect, index);
			}
			// Up with 1 to 8 and with 0 gives 41 to 48 and 50, down with 0 gives 40, and right alt
			// with 9 gives 49.
			if (Input.GetKeyDown("1") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("41"))//x01_puntazul_rayo_verde_arriba
			{
				typeEffect = "41";
				index = 41;
				InitiateEffect(typeEffect, index);
			}
			// The only binding that tests left shift: while it is held, up with 2 yields no code.
			if (Input.GetKeyDown("2") && (!Input.GetKey("left shift"))  && Input.GetKey("up") && EnterKeyFree() && CheckRights("42"))//x02_punto_azul_as_arriba
			{
				typeEffect = "42";
				index = 42;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("3") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("43"))//x03_punto_azul_bird_arriba
			{
				typeEffect = "43";
				index = 43;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("4") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("44"))//x04_punto_azul_cinta_arriba
			{
				typeEffect = "44";
				index = 44;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("5") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("45"))//x05_azul_comet_arriba
			{
				typeEffect = "45";
				index = 45;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("6") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("46"))//x06_azul_fugaz_arriba
			{
				typeEffect = "46";
				index = 46;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("7") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("47"))//x07_azul_fugaz_sphr_arriba
			{
				typeEffect = "47";
				index = 47;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("8") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("48"))//x08_azul_heart_arriba
			{
				typeEffect = "48";
				index = 48;
				InitiateEffect(typeEffect, index);
			}
			// 49 is the one code in this run bound to right alt instead of up, so up with 9 yields
			// no code from this group.
			if (Input.GetKeyDown("9") && Input.GetKey("right alt")  && EnterKeyFree() && CheckRights("49") )//x09_miniarcoiris_anillo_arriba
			{
				typeEffect = "49";
				index = 49;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("0") && Input.GetKey("up")  && EnterKeyFree() && CheckRights("50"))//x10_miniarcoiris_disco_arriba
			{
				typeEffect = "50";
				index = 50;
				InitiateEffect(typeEffect, index);
			}
			
			// Right shift with c, h, f, k, n, v, l, g, o, r, p, u, i, j, y gives 51 to 65. These
			// are the letters of 01 to 15 with 50 added, except that g and l swap: g gives 07
			// alone but 58 with right shift, l gives 08 alone but 57.
			if (Input.GetKeyDown("c") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("51"))//x11_arcoiris
			{
				typeEffect = "51";
				index = 51;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("h") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("52"))//x12_arcoiris_descendente
			{
				typeEffect = "52";
				index = 52;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("f") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("53"))//x13_arcoiris_fugaz
			{
				typeEffect = "53";
				index = 53;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("k") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("54"))//x14_arcoiris_fugaz_disco
			{
				typeEffect = "54";
				index = 54;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("n") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("55"))//x15_a_arcoiris_fugaz_cometa
			{
				typeEffect = "55";
				index = 55;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("v") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("56"))//x17_arcoiris_gusanillo
			{
				typeEffect = "56";
				index = 56;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("l") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("57"))//x18_fugaz_miniarcoiris_serpen
			{
				typeEffect = "57";
				index = 57;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("g") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("58"))//x19_arcoiris_bird_fugaz
			{
				typeEffect = "58";
				index = 58;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("o") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("59"))//x20_arcoiris_heart
			{
				typeEffect = "59";
				index = 59;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("r") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("60"))//x21_arcoiris_bipolo
			{
				typeEffect = "60";
				index = 60;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("p") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("61"))//x22_arcoiris_punto_azul
			{
				typeEffect = "61";
				index = 61;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("u") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("62"))//x23_arcor_fugaz_corona
			{
				typeEffect = "62";
				index = 62;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("i") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("63"))//x24_arcoiris_spin_fugaz
			{
				typeEffect = "63";
				index = 63;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("j") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("64"))//x25_arcoiris_rayo
			{
				typeEffect = "64";
				index = 64;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("y") && Input.GetKey("right shift")  && EnterKeyFree() && CheckRights("65"))//x26_arcoiris_rayochevron
			{
				typeEffect = "65";
				index = 65;
				InitiateEffect(typeEffect, index);
			}
			
			
			// Plain digits 0 to 9 give 80 to 89. 80, 81 and 89 exclude right shift, left alt, up
			// and down, 89 also right alt; 82 to 88 do not test down, which has a binding only
			// with 0.
			if (Input.GetKeyDown("0") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up"))  && (!Input.GetKey("down")) && EnterKeyFree() && CheckRights("80"))//chevron_zzzz+
			{
				typeEffect = "80";
				index = 80;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("1") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up"))  && (!Input.GetKey("down")) && EnterKeyFree() && CheckRights("81"))//chevron_zz+_zz-
			{
				typeEffect = "81";
				index = 81;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("2") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree() && CheckRights("82"))//chevron_z-(02,12,32,52,72,92,112)
			{
				typeEffect = "82";
				index = 82;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("3") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree() && CheckRights("83"))//chevron_z+(03-05)
			{
				typeEffect = "83";
				index = 83;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("4") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree() && CheckRights("84"))//chevron_z-(05-07)
			{
				typeEffect = "84";
				index = 84;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("5") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree() && CheckRights("85"))//chevron_z-(07-09)
			{
				typeEffect = "85";
				index = 85;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("6") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree() && CheckRights("86"))//chevron_z-(09-13)
			{
				typeEffect = "86";
				index = 86;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("7") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree()  && CheckRights("87"))//chevron_z-(09-13)_bis
			{
				typeEffect = "87";
				index = 87;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("8") && (!Input.GetKey("right shift"))  && (!Input.GetKey("left alt"))  && (!Input.GetKey("up")) && EnterKeyFree()  && CheckRights("88"))//chevron_z-(13-15)
			{
				typeEffect = "88";
				index = 88;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("9") && (!Input.GetKey("right shift")) && (!Input.GetKey("left alt")) && (!Input.GetKey("right alt")) && (!Input.GetKey("up"))  && (!Input.GetKey("down")) && EnterKeyFree() && CheckRights("89"))//chevron_z-(13-15)_bis
			{
				typeEffect = "89";
				index = 89;
				InitiateEffect(typeEffect, index);
			}
			
			
			// Keypad keys [4] to [9] give 94 to 99 with no modifier test, so they fire whatever
			// else is held.
			if (Input.GetKeyDown("[4]") && EnterKeyFree() && CheckRights("94"))//x01_echelle_class
			{
				typeEffect = "94";
				index = 94;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("[5]") && EnterKeyFree() && CheckRights("95"))//x02_echelle_class
			{
				typeEffect = "95";
				index = 95;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("[6]") && EnterKeyFree() && CheckRights("96"))//x02_echelle_class
			{
				typeEffect = "96";
				index = 96;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("[7]") && EnterKeyFree() && CheckRights("97"))//x02_echelle_class
			{
				typeEffect = "97";
				index = 97;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("[8]") && EnterKeyFree() && CheckRights("98"))//x02_echelle_class
			{
				typeEffect = "98";
				index = 98;
				InitiateEffect(typeEffect, index);
			}
			if (Input.GetKeyDown("[9]") && EnterKeyFree() && CheckRights("99"))//x02_echelle_class
			{
				typeEffect = "99";
				index = 99;
				InitiateEffect(typeEffect, index);
			}
			
			// Left alt with r gives 100 on any level; the two blocks below tie their code to the
			// level.
			if (Input.GetKeyDown("r") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("100"))//x02_echelle_class
			{
				typeEffect = "100";
				index = 100;
				InitiateEffect(typeEffect, index);
			}
			
			// Code depends on the level: "01RegNN" maps to code 100+NN. On any other level,
			// typeEffect is left empty, so the rights check fails.
			if (Input.GetKeyDown("b") && Input.GetKey("left alt")  && EnterKeyFree() )//x02_echelle_class
			{	
				// Cleared first so a level outside the list carries no code over from an earlier
				// press; index is not cleared and keeps the last value set.
				typeEffect = string.Empty;
				// Exact match on the whole level code: '01Reg05' gives 105, while a bare '01Reg'
				// or '01Reg13' matches no case.
				switch(levelCod)
				{
					case "01Reg01":
						typeEffect = "101";
						index = 101;
						break;
						
					case "01Reg02":
						typeEffect = "102";
						index = 102;
						break;					
					
					case "01Reg03":
						typeEffect = "103";
						index = 103;
						break;
					
					case "01Reg04":
						typeEffect = "104";
						index = 104;
						break;
					
					case "01Reg05": 
						typeEffect = "105";
						index = 105;
						break;
					
					case "01Reg06": 
						typeEffect = "106";
						index = 106;
						break;
					
					case "01Reg07": 
						typeEffect = "107";
						index = 107;
						break;
					
					case "01Reg08": 
						typeEffect = "108";
						index = 108;
						break;
					
					case "01Reg09": 
						typeEffect = "109";
						index = 109;
						break;
					
					case "01Reg10": 
						typeEffect = "110";
						index = 110;
						break;
					
					case "01Reg11": 
						typeEffect = "111";
						index = 111;
						break;
					
					case "01Reg12": 
						typeEffect = "112";
						index = 112;
						break;
					
				}
				// Rights are checked after the switch because the code to check depends on the
				// level; CheckRights gets the code just chosen, such as '105' on level '01Reg05'.
				if(CheckRights(typeEffect)) InitiateEffect(typeEffect, index);
			}
			
			// Same scheme as left alt + b, shifted by 20: level '01RegNN' maps to code 120+NN, so
			// '01Reg03' gives 123.
			if (Input.GetKeyDown("v") && Input.GetKey("left alt") && EnterKeyFree() )//x02_echelle_class
			{	
				// Cleared so an unmatched level passes an empty code to CheckRights.
				typeEffect = string.Empty;
				switch(levelCod)
				{
					case "01Reg01": 
						typeEffect = "121";
						index = 121;
						break;
					
					case "01Reg02" :
						typeEffect = "122";
						index = 122;
						break;
						
					case "01Reg03": 
						typeEffect = "123";
						index = 123;
						break;
					
					case "01Reg04": 
						typeEffect = "124";
						index = 124;
						break;
					
					case "01Reg05":  
						typeEffect = "125";
						index = 125;
						break;
					
					case "01Reg06": 
						typeEffect = "126";
						index = 126;
						break;
					
					case "01Reg07": 
						typeEffect = "127";
						index = 127;
						break;
					
					case "01Reg08": 
						typeEffect = "128";
						index = 128;
						break;
					
					case "01Reg09": 
						typeEffect = "129";
						index = 129;
						break;
					
					case "01Reg10" :
						typeEffect = "130";
						index = 130;
						break;
					
					case "01Reg11": 
						typeEffect = "131";
						index = 131;
						break;
					
					case "01Reg12": 
						typeEffect = "132";
						index = 132;
						break;
				}
				// As with the b block, InitiateEffect then toggles tab[index] for the chosen code,
				// such as tab[123] on level '01Reg03'.
				if(CheckRights(typeEffect)) InitiateEffect(typeEffect, index);	
			}
			
			// Left alt with p gives 140, the highest code, which is why tab needs at least 141
			// bits.
			if (Input.GetKeyDown("p") && Input.GetKey("left alt") && EnterKeyFree() && CheckRights("140"))//x022_echelle_class
			{
				typeEffect = "140";
				index = 140;
				InitiateEffect(typeEffect, index);
			}
			
			
			
			
			// m sends ClDB through CleanDataBase without touching tab; the local bits are reset
			// only when a Cln reply, or an Out reply for this user, arrives. The selected rights
			// list must contain '00'.
			if (Input.GetKeyDown("m") && (!Input.GetKey("right shift")) && EnterKeyFree() && CheckRights("00"))// all clean
			{
				CleanDataBase();
			}
		}
	}
	

	/// <summary>
	/// Toggles one effect: if tab[item] is true it sends AdIt with write true and clears the bit,
	/// otherwise it sends DlIt and sets the bit again. Nothing is spawned or destroyed here; the
	/// scene changes only when the server's reply comes back through OnExtensionResponse. Example:
	/// the first press of c sends AdIt for '01' and tab[1] becomes false; the second sends DlIt for
	/// '01' and tab[1] becomes true.
	/// </summary>
	private void InitiateEffect(string effect, int item) 
	{
			// item indexes tab directly, so a value outside 0 to NombreSupDeSpells - 1 throws
			// ArgumentOutOfRangeException.
			if (tab[item]) 
			{
				SendNetworkEffect(typeEffect, tab[item]);
				// Flipped right after the send, without waiting for the server, so tab records
				// what this client last asked for rather than what the server holds.
				tab[item] = false;				
			}
			else 
			{
				DeleteOneItem(typeEffect, tab[item]);
				tab[item] = true;
			}
	}
	

	
	/// <summary>
	/// Packs the code, the write flag and the seven pose values in a fixed order: code, flag, x, y,
	/// z, t, u, v, w. The order is the protocol, so adding or moving an entry changes what the
	/// server reads at each position. The 'str' argument selects SmartFox's string message format,
	/// the same type OnExtensionResponse handles.
	/// </summary>
	private void SendNetworkEffect(string effect, bool write) 
	{

		ArrayList sfsObj = new ArrayList();
		
		sfsObj.Add(effect);
		sfsObj.Add(write);
		sfsObj.Add(x);
		sfsObj.Add(y);
		sfsObj.Add(z);
		sfsObj.Add(t);
		sfsObj.Add(u);
		sfsObj.Add(v);
		sfsObj.Add(w);
		
		// Nothing waits for an answer, so two quick presses of different keys send two requests
		// before either reply arrives.
		smartFox.SendXtMessage(extensionName, "AdIt" , sfsObj, "str");

	}
	
	
	
	/// <summary>
	/// Sends DlIt carrying only the effect code; the delete argument and the pose are not part of
	/// the message.
	/// </summary>
	private void DeleteOneItem(string effect, bool delete)
	{
		ArrayList sfsObj = new ArrayList();
		sfsObj.Add(effect);
		smartFox.SendXtMessage(extensionName, "DlIt" ,sfsObj, "str");
	}

	

	
	/// <summary>
	/// Sends ClDB with a single false value. Called by the m key, by a received '00' item in
	/// CreateItem, and when the application quits.
	/// </summary>
	private void CleanDataBase()
	{
		ArrayList sfsObj = new ArrayList();
		sfsObj.Add(false);
		smartFox.SendXtMessage(extensionName, "ClDB", sfsObj, "str");
	}
	
	
	
	
	/// <summary>
	/// Sends gtIt with an empty parameter list; Update calls it once, while verified is still
	/// false.
	/// </summary>
	void GetItemsList()
	{
		ArrayList sfsObj = new ArrayList();
		smartFox.SendXtMessage(extensionName, "gtIt", sfsObj, "str");
	}
	
	
	
	
	/// <summary>
	/// Sends Out with no parameters; OnApplicationQuit is its caller. The Out case in
	/// OnExtensionResponse removes an owner's effects when such a message comes in.
	/// </summary>
	void SendLogoutToClients()
	{
		ArrayList sfsObj = new ArrayList();
		smartFox.SendXtMessage(extensionName, "Out", sfsObj, "str");
	}
	
		
		
	 /// <summary>
	 /// Handles string replies: the data is split on '%', field 0 names the message and field 1 is
	 /// not read by any case. It, DIt and ItLi carry an effect code and owner and go to CreateItem
	 /// or StartRemoteEffect; Out and Cln carry an owner id and name and remove that owner's
	 /// effects. Other names and 'xml' replies are ignored. A message with fewer fields than its
	 /// case reads throws IndexOutOfRangeException, and a malformed number throws FormatException.
	 /// </summary>
	 void OnExtensionResponse(object data, string type)
	{
		if (type == "xml")
		{
		}
		else if (type == "str")
		{

			// The cast expects the 'str' payload to be a string; any other object type throws
			// InvalidCastException.
			string dataStr = (string)data;
			string[] userVars =	dataStr.Split('%');

			switch (userVars[0])
			{	
			
				// Layout: name, field 1, action, code, seven pose values, owner id, owner name.
				// Example: 'It%_%Create%05%1%2%3%0%0.7%0%0.7%42%P' calls CreateItem with action
				// Create and code 05 at (1, 2, 3), rotation parts (0, 0.7, 0, 0.7), owner 42 named
				// P, which spawns emitter05.
				case "It":
					string action = userVars[2];					
					string fxCode = userVars[3];
					
					// The server writes decimals with a dot, whatever the client's culture.
					float xx 	= 	System.Convert.ToSingle(userVars[4], CultureInfo.InvariantCulture);
					float yy 	= 	System.Convert.ToSingle(userVars[5], CultureInfo.InvariantCulture);
					float zz 	= 	System.Convert.ToSingle(userVars[6], CultureInfo.InvariantCulture);
					
					float tt 	= 	System.Convert.ToSingle(userVars[7], CultureInfo.InvariantCulture);
					float uu 	= 	System.Convert.ToSingle(userVars[8], CultureInfo.InvariantCulture);
					float vv 	= 	System.Convert.ToSingle(userVars[9], CultureInfo.InvariantCulture);
					float ww 	= 	System.Convert.ToSingle(userVars[10], CultureInfo.InvariantCulture);
					
					// Int32.Parse uses the current culture, unlike the float fields; plain digit
					// strings such as '42' parse the same under any culture.
					int spellOwnerId 	= System.Int32.Parse(userVars[11]);	
					string spellOwnerName = userVars[12];
					
					CreateItem(action, fxCode, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);				
				break;				
				
				
				// Short form without a pose: name, field 1, action, code, owner id, owner name.
				// The pose is passed as zeros, which matter only if the action is Create: the
				// effect would then be placed at the origin with all four rotation parts 0. Any
				// other action removes the owner's copies through StopOneSpell.
				case "DIt":
					string action2 = userVars[2];					
					string fxCode2 = userVars[3];
					
					float xx2 	= 	0;
					float yy2 	= 	0;
					float zz2	= 	0;
					
					float tt2 	= 	0;
					float uu2 	= 	0;
					float vv2 	= 	0;
					float ww2 	= 	0;
					
					int spellOwnerId2 	= System.Int32.Parse(userVars[4]);	
					string spellOwnerName2 = userVars[5];
					
					CreateItem(action2, fxCode2, xx2, yy2, zz2, tt2, uu2, vv2, ww2, spellOwnerId2, spellOwnerName2);
				break;
	
				
				// Item list entry, laid out like It but without the action field: name, field 1,
				// code, seven pose values, owner id, owner name. It goes to StartRemoteEffect,
				// which creates in every case, so these entries never delete.
				case "ItLi":		

					string fxCode3 = userVars[2];									
					
					float xx3 	= 	System.Convert.ToSingle(userVars[3], CultureInfo.InvariantCulture);
					float yy3 	= 	System.Convert.ToSingle(userVars[4], CultureInfo.InvariantCulture);
				    float zz3	=	System.Convert.ToSingle(userVars[5], CultureInfo.InvariantCulture);
					
					float tt3 	= 	System.Convert.ToSingle(userVars[6], CultureInfo.InvariantCulture);
					float uu3 	= 	System.Convert.ToSingle(userVars[7], CultureInfo.InvariantCulture);
					float vv3 	= 	System.Convert.ToSingle(userVars[8], CultureInfo.InvariantCulture);
					float ww3 	= 	System.Convert.ToSingle(userVars[9], CultureInfo.InvariantCulture);
					
			     	int spellOwnerId3 	= System.Int32.Parse(userVars[10]);	
					string spellOwnerName3 = userVars[11];	
										
					// The owner id and name go onto the spawned object's MA_SpellOwner, which Out,
					// Cln and delete handling match on later.
					StartRemoteEffect(fxCode3, xx3, yy3, zz3, tt3, uu3, vv3, ww3, spellOwnerId3, spellOwnerName3);				
				break;
				
				
				// Removes everything owned by the given id. When the id is this user's, it then
				// resets all local slots, so the next press of any key creates again.
				case "Out":
					// Generate00 destroys every tagged object owned by this id, whoever sent the
					// message.
					int spellIdNr = System.Int32.Parse(userVars[2]);
					string spellName = userVars[3];					
					Generate00(spellIdNr, spellName);
					
					// The if governs the for loop below even without braces. Comparing with
					// myUserId keeps another user's Out from resetting this client's bits; after
					// its own, every code is back in the create state.
					if (spellIdNr == smartFox.myUserId)
					for (int i=0; i<tab.Length; i++)
					{
						tab[i] = true;
					}
							
				break;
				
				
				// Removes the given owner's effects as Out does, but resets every local bit for
				// any id, so the next press of any binding sends AdIt again.
				case "Cln":
					int cleanedIdNr = System.Int32.Parse(userVars[2]);
					string cleanedName = userVars[3];					
					Generate00(cleanedIdNr, cleanedName);
					
					for (int i=0; i<tab.Length; i++)
					{
						tab[i] = true;
					}
							
				break;

			}

		}
	}
	
	
	
	/// <summary>
	/// Maps an effect code to its GenerateNN with the create flag true in every case, so it only
	/// spawns; ItLi entries use it. Codes with no case, '00' included, do nothing.
	/// </summary>
	void StartRemoteEffect(string itemCode, float xx, float yy, float zz, float tt, float uu, float vv, float ww, int spellOwnerId, string spellOwnerName) 
	{
		// Codes compare as strings, so '5' does not match '05'; codes below 10 must arrive in
		// two-digit form.
		switch(itemCode) 
		{
		
		case "01":		
			Generate01(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
		
		case "02":
			Generate02(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "03":
			Generate03(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "04":
			Generate04(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "05":
			Generate05(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "06":
			Generate06(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "07":
			Generate07(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "08":
			Generate08(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "09":
			Generate09(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "10":
			Generate10(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "11":
			Generate11(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "12":
			Generate12(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "13":
			Generate13(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "14":
			Generate14(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "15":
			Generate15(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "16":
			Generate16(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;

		case "21":
			Generate21(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "22":
			Generate22(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "23":
			Generate23(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "24":
			Generate24(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "25":
			Generate25(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "26":
			Generate26(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "27":
			Generate27(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "28":
			Generate28(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "29":
			Generate29(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "30":
			Generate30(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "31":
			Generate31(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "32":
			Generate32(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "33":
			Generate33(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "34":
			Generate34(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "35":
			Generate35(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "36":
			Generate36(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "37":
			Generate37(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "38":
			Generate38(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "39":
			Generate39(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "40":
			Generate40(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "41":
			Generate41(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "42":
			Generate42(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "43":
			Generate43(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "44":
			Generate44(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "45":
			Generate45(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "46":
			Generate46(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "47":
			Generate47(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "48":
			Generate48(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "49":
			Generate49(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "50":
			Generate50(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "51":
			Generate51(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "52":
			Generate52(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "53":
			Generate53(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "54":
			Generate54(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "55":
			Generate55(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "56":
			Generate56(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "57":
			Generate57(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "58":
			Generate58(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "59":
			Generate59(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "60":
			Generate60(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;

		case "61":
			Generate61(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "62":
			Generate62(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "63":
			Generate63(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "64":
			Generate64(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "65":
			Generate65(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
				
		// 80 directly follows 65; codes 66 to 79 have no case here or in CreateItem.
		case "80":
			Generate80(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "81":
			Generate81(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "82":
			Generate82(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "83":
			Generate83(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "84":
			Generate84(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "85":
			Generate85(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "86":
			Generate86(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "87":
			Generate87(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
		
		case "88":
			Generate88(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "89":
			Generate89(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;	
			
		case "90":
			Generate90(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "91":
			Generate91(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "92":
			Generate92(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "93":
			Generate93(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "94":
			Generate94(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "95":
			Generate95(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "96":
			Generate96(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "97":
			Generate97(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
		
		case "98":
			Generate98(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "99":
			Generate99(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;

		case "100":
			Generate100(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "101":
			Generate101(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "102":
			Generate102(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "103":
			Generate103(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "104":
			Generate104(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "105":
			Generate105(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "106":
			Generate106(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "107":
			Generate107(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "108":
			Generate108(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "109":
			Generate109(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;

		case "110":
			Generate110(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "111":
			Generate111(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "112":
			Generate112(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "120":
			Generate120(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;	
				
		case "121":
			Generate121(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "122":
			Generate122(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "123":
			Generate123(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "124":
			Generate124(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "125":
			Generate125(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "126":
			Generate126(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "127":
			Generate127(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "128":
			Generate128(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "129":
			Generate129(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "130":
			Generate130(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "131":
			Generate131(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
			
		case "132":
			Generate132(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;
				
		case "140":
			Generate140(true, xx, yy, zz, tt, uu, vv, ww, spellOwnerId, spellOwnerName);
			break;	
		}
		
	}
	
	
	
	/// <summary>
	/// Routes a server item to its GenerateNN: action 'Create' passes true and spawns, any other
	/// action string passes false and removes that owner's copies. The comparison is exact and
	/// case-sensitive, so 'create' takes the delete branch. Code '00' instead sends ClDB and
	/// destroys all of the owner's effects. Unknown codes are ignored.
	/// </summary>
	void CreateItem(
	
	string action, 
	string effect, 
	float x, 
	float y, 
	float z, 
	float t, 
	float u, 
	float v, 
	float w,
	int spellOwnerId,
	string spellOwnerName 
	)
	
	{
		// Example: effect '33', action 'Delete', owner 7 calls Generate33 with false, which calls
		// StopOneSpell('33', 7, name) and destroys each '33(Clone)' owned by 7.
		switch (effect) 
		{
			// A '00' item makes this client send ClDB itself, so each client running this code
			// that receives it sends one.
			case "00":
				CleanDataBase();
				Generate00(spellOwnerId, spellOwnerName);
				break;
												
			case "01":	
				if(action == "Create")
				{
					bool a = true;
					Generate01(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate01(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "02":	
				if(action == "Create")
				{
					bool a = true;
					Generate02(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate02(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "03":	
				if(action == "Create")
				{
					bool a = true;
					Generate03(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate03(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "04":	
				if(action == "Create")
				{
					bool a = true;
					Generate04(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate04(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "05":	
				if(action == "Create")
				{
					bool a = true;
					Generate05(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate05(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "06":	
				if(action == "Create")
				{
					bool a = true;
					Generate06(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate06(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "07":	
				if(action == "Create")
				{
					bool a = true;
					Generate07(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate07(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "08":	
				if(action == "Create")
				{
					bool a = true;
					Generate08(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate08(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "09":	
				if(action == "Create")
				{
					bool a = true;
					Generate09(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate09(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "10":	
				if(action == "Create")
				{
					bool a = true;
					Generate10(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate10(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "11":	
				if(action == "Create")
				{
					bool a = true;
					Generate11(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate11(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "12":	
				if(action == "Create")
				{
					bool a = true;
					Generate12(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate12(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "13":	
				if(action == "Create")
				{
					bool a = true;
					Generate13(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate13(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "14":	
				if(action == "Create")
				{
					bool a = true;
					Generate14(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate14(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "15":	
				if(action == "Create")
				{
					bool a = true;
					Generate15(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate15(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "16":	
				if(action == "Create")
				{
					bool a = true;
					Generate16(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate16(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "21":	
				if(action == "Create")
				{
					bool a = true;
					Generate21(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate21(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "22":	
				if(action == "Create")
				{
					bool a = true;
					Generate22(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate22(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "23":	
				if(action == "Create")
				{
					bool a = true;
					Generate23(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate23(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "24":	
				if(action == "Create")
				{
					bool a = true;
					Generate24(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate24(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "25":	
				if(action == "Create")
				{
					bool a = true;
					Generate25(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate25(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "26":	
				if(action == "Create")
				{
					bool a = true;
					Generate26(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate26(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "27":	
				if(action == "Create")
				{
					bool a = true;
					Generate27(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate27(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "28":	
				if(action == "Create")
				{
					bool a = true;
					Generate28(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate28(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "29":	
				if(action == "Create")
				{
					bool a = true;
					Generate29(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate29(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "30":	
				if(action == "Create")
				{
					bool a = true;
					Generate30(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate30(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "31":	
				if(action == "Create")
				{
					bool a = true;
					Generate31(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate31(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "32":	
				if(action == "Create")
				{
					bool a = true;
					Generate32(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate32(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "33":	
				if(action == "Create")
				{
					bool a = true;
					Generate33(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate33(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "34":	
				if(action == "Create")
				{
					bool a = true;
					Generate34(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate34(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "35":	
				if(action == "Create")
				{
					bool a = true;
					Generate35(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate35(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "36":	
				if(action == "Create")
				{
					bool a = true;
					Generate36(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate36(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "37":	
				if(action == "Create")
				{
					bool a = true;
					Generate37(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate37(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "38":	
				if(action == "Create")
				{
					bool a = true;
					Generate38(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate38(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "39":	
				if(action == "Create")
				{
					bool a = true;
					Generate39(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate39(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "40":	
				if(action == "Create")
				{
					bool a = true;
					Generate40(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate40(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "41":	
				if(action == "Create")
				{
					bool a = true;
					Generate41(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate41(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "42":	
				if(action == "Create")
				{
					bool a = true;
					Generate42(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate42(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "43":	
				if(action == "Create")
				{
					bool a = true;
					Generate43(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate43(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "44":	
				if(action == "Create")
				{
					bool a = true;
					Generate44(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate44(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "45":	
				if(action == "Create")
				{
					bool a = true;
					Generate45(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate45(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "46":	
				if(action == "Create")
				{
					bool a = true;
					Generate46(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate46(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "47":	
				if(action == "Create")
				{
					bool a = true;
					Generate47(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate47(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "48":	
				if(action == "Create")
				{
					bool a = true;
					Generate48(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate48(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "49":	
				if(action == "Create")
				{
					bool a = true;
					Generate49(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate49(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "50":	
				if(action == "Create")
				{
					bool a = true;
					Generate50(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate50(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "51":	
				if(action == "Create")
				{
					bool a = true;
					Generate51(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate51(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "52":	
				if(action == "Create")
				{
					bool a = true;
					Generate52(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					// Writes to the console on each delete of code 52; no other case in CreateItem
					// logs.
					Debug.Log(" devrait passer par else de create Item Delete");
					Generate52(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "53":	
				if(action == "Create")
				{
					bool a = true;
					Generate53(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate53(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "54":	
				if(action == "Create")
				{
					bool a = true;
					Generate54(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate54(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "55":	
				if(action == "Create")
				{
					bool a = true;
					Generate55(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate55(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "56":	
				if(action == "Create")
				{
					bool a = true;
					Generate56(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate56(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "57":	
				if(action == "Create")
				{
					bool a = true;
					Generate57(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate57(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "58":	
				if(action == "Create")
				{
					bool a = true;
					Generate58(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate58(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "59":	
				if(action == "Create")
				{
					bool a = true;
					Generate59(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate59(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "60":	
				if(action == "Create")
				{
					bool a = true;
					Generate60(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate60(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "61":	
				if(action == "Create")
				{
					bool a = true;
					Generate61(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate61(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "62":	
				if(action == "Create")
				{
					bool a = true;
					Generate62(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate62(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "63":	
				if(action == "Create")
				{
					bool a = true;
					Generate63(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate63(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "64":	
				if(action == "Create")
				{
					bool a = true;
					Generate64(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate64(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "65":	
				if(action == "Create")
				{
					bool a = true;
					Generate65(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate65(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;

			case "80":	
				if(action == "Create")
				{
					bool a = true;
					Generate80(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate80(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "81":	
				if(action == "Create")
				{
					bool a = true;
					Generate81(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate81(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "82":	
				if(action == "Create")
				{
					bool a = true;
					Generate82(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate82(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "83":	
				if(action == "Create")
				{
					bool a = true;
					Generate83(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate83(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "84":	
				if(action == "Create")
				{
					bool a = true;
					Generate84(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate84(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "85":	
				if(action == "Create")
				{
					bool a = true;
					Generate85(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate85(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "86":	
				if(action == "Create")
				{
					bool a = true;
					Generate86(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate86(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "87":	
				if(action == "Create")
				{
					bool a = true;
					Generate87(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate87(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "88":	
				if(action == "Create")
				{
					bool a = true;
					Generate88(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate88(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "89":	
				if(action == "Create")
				{
					bool a = true;
					Generate89(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate89(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "90":	
				if(action == "Create")
				{
					bool a = true;
					Generate90(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate90(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "91":	
				if(action == "Create")
				{
					bool a = true;
					Generate91(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate91(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "92":	
				if(action == "Create")
				{
					bool a = true;
					Generate92(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate92(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "93":	
				if(action == "Create")
				{
					bool a = true;
					Generate93(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate93(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "94":	
				if(action == "Create")
				{
					bool a = true;
					Generate94(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate94(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "95":	
				if(action == "Create")
				{
					bool a = true;
					Generate95(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate95(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "96":	
				if(action == "Create")
				{
					bool a = true;
					Generate96(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate96(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "97":	
				if(action == "Create")
				{
					bool a = true;
					Generate97(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate97(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "98":	
				if(action == "Create")
				{
					bool a = true;
					Generate98(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate98(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "99":	
				if(action == "Create")
				{
					bool a = true;
					Generate99(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate99(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "100":	
				if(action == "Create")
				{
					bool a = true;
					Generate100(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate100(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "101":	
				if(action == "Create")
				{
					bool a = true;
					Generate101(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate101(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "102":	
				if(action == "Create")
				{
					bool a = true;
					Generate102(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate102(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "103":	
				if(action == "Create")
				{
					bool a = true;
					Generate103(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate103(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "104":	
				if(action == "Create")
				{
					bool a = true;
					Generate104(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate104(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "105":	
				if(action == "Create")
				{
					bool a = true;
					Generate105(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate105(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "106":	
				if(action == "Create")
				{
					bool a = true;
					Generate106(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate106(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "107":	
				if(action == "Create")
				{
					bool a = true;
					Generate107(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate107(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "108":	
				if(action == "Create")
				{
					bool a = true;
					Generate108(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate108(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "109":	
				if(action == "Create")
				{
					bool a = true;
					Generate109(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate109(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "110":	
				if(action == "Create")
				{
					bool a = true;
					Generate110(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate110(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "111":	
				if(action == "Create")
				{
					bool a = true;
					Generate111(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate111(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "112":	
				if(action == "Create")
				{
					bool a = true;
					Generate112(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate112(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "120":	
				if(action == "Create")
				{
					bool a = true;
					Generate120(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate120(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "121":	
				if(action == "Create")
				{
					bool a = true;
					Generate121(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate121(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "122":	
				if(action == "Create")
				{
					bool a = true;
					Generate122(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate122(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "123":	
				if(action == "Create")
				{
					bool a = true;
					Generate123(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate123(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "124":	
				if(action == "Create")
				{
					bool a = true;
					Generate124(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate124(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "125":	
				if(action == "Create")
				{
					bool a = true;
					Generate125(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate125(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "126":	
				if(action == "Create")
				{
					bool a = true;
					Generate126(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate126(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "127":	
				if(action == "Create")
				{
					bool a = true;
					Generate127(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate127(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "128":	
				if(action == "Create")
				{
					bool a = true;
					Generate128(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate128(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "129":	
				if(action == "Create")
				{
					bool a = true;
					Generate129(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate129(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "130":	
				if(action == "Create")
				{
					bool a = true;
					Generate130(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate130(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
					
			case "131":	
				if(action == "Create")
				{
					bool a = true;
					Generate131(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate131(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "132":	
				if(action == "Create")
				{
					bool a = true;
					Generate132(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate132(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
			case "140":	
				if(action == "Create")
				{
					bool a = true;
					Generate140(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);
				}
				else
				{
					bool a = false;
					Generate140(a, x, y, z, t, u, v, w, spellOwnerId, spellOwnerName);					
				}
					break;
			
		}
	}
	


	/// <summary>
	/// Destroys every object tagged 'Spell' whose MA_SpellOwner ownerCode equals spellIdNr,
	/// whatever its effect code; the name parameter plays no part in the match. Objects without the
	/// component are skipped. Destroy takes effect at the end of the frame, so a later search in
	/// the same frame still finds these objects.
	/// </summary>
	private void Generate00(int spellIdNr, string spellName) // stopper les effets
	{
		// FindGameObjectsWithTag returns only active objects and throws if the 'Spell' tag is not
		// defined in the project.
		GameObject[] spells = GameObject.FindGameObjectsWithTag("Spell");
		
		if (spells != null)
		{
			foreach (GameObject item in spells)
			{
				MA_SpellOwner script = item.GetComponent<MA_SpellOwner>();
				
				// Unity's object truth test: false when the component is missing or already
				// destroyed.
				if(script)
				{
					int ownerCode = script.ownerCode;
					
					if (spellIdNr == ownerCode) 
					{
						Destroy(item);
					}
				}
			}
		}
	}


	/// <summary>
	/// Spawns emitter01 at (x, y, z) with rotation Quaternion(t, u, v, w), in x, y, z, w component
	/// order, then stamps the copy with its owner's id and name, which StopOneSpell and Generate00
	/// match on. GetComponent returns null if the prefab lacks MA_SpellOwner, and the stamping then
	/// throws. With false it removes the owner's copies instead. Code 01 comes from the c key
	/// alone.
	/// </summary>
	private	void Generate01(bool _01, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _01 )
		{
			GameObject _01ParticulesClone 	= (GameObject) Instantiate(emitter01,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _01ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			// The code must equal the prefab's name: Unity names a copy of a prefab named '01' as
			// '01(Clone)', and StopOneSpell compares with exactly that string.
			StopOneSpell("01", spOwnId,spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Same shape as Generate01 for code 02, the h key alone: create spawns emitter02 stamped with
	/// its owner, delete looks for that owner's '02(Clone)' copies.
	/// </summary>
	private	void Generate02(bool _02, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _02 )
		{
			GameObject _02ParticulesClone 	= (GameObject) Instantiate(emitter02,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _02ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("02", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 03, the f key alone. Both removal paths search by the 'Spell' tag, so a copy can be
	/// removed only if the emitter03 prefab carries that tag.
	/// </summary>
	private	void Generate03(bool _03, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _03 )
		{
			GameObject _03ParticulesClone 	= (GameObject) Instantiate(emitter03,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _03ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("03", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 04, the k key alone. The rotation arrives as raw quaternion parts; when the request
	/// came from this class's AdIt, t and v are 0.
	/// </summary>
	private	void Generate04(bool _04, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _04 )
		{
			GameObject _04ParticulesClone 	= (GameObject) Instantiate(emitter04,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _04ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("04", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 05, the n key alone; n with right shift gives 55, handled by Generate55.
	/// </summary>
	private	void Generate05(bool _05, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _05 )
		{
			GameObject _05ParticulesClone 	= (GameObject) Instantiate(emitter05,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _05ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("05", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 06, the v key with neither right shift nor left alt; those modifiers give 56 and the
	/// level codes 121 to 132.
	/// </summary>
	private	void Generate06(bool _06, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _06 )
		{
			GameObject _06ParticulesClone 	= (GameObject) Instantiate(emitter06,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _06ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("06", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 07, the g key alone. The right shift form of g is 58, not 57.
	/// </summary>
	private	void Generate07(bool _07, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _07 )
		{
			GameObject _07ParticulesClone 	= (GameObject) Instantiate(emitter07,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _07ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("07", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 08, the l key alone; right shift with l gives 57.
	/// </summary>
	private	void Generate08(bool _08, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _08 )
		{
			GameObject _08ParticulesClone 	= (GameObject) Instantiate(emitter08,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _08ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("08", spOwnId, spOwnNam);
		}
	}
	

	
	/// <summary>
	/// Code 09, the o key alone. The create branch does not read tab: the bits track only this
	/// client's own presses, while this method serves every owner.
	/// </summary>
	private	void Generate09(bool _09, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _09 )
		{
			GameObject _09ParticulesClone 	= (GameObject) Instantiate(emitter09,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script							= _09ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("09", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 10, the r key alone; r with right shift is 60 and r with left alt is 100.
	/// </summary>
	private	void Generate10(bool _10, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _10 )
		{
			GameObject _10ParticulesClone 			= (GameObject) Instantiate(emitter10,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _10ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("10", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 11, the p key alone. Each create adds a new copy without checking for one already
	/// present, so two Create items for one owner give two copies, and one later delete removes
	/// both.
	/// </summary>
	private	void Generate11(bool _11, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _11 )
		{
			GameObject _11ParticulesClone 			= (GameObject) Instantiate(emitter11,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _11ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("11", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 12, the u key alone; u with right shift gives 62.
	/// </summary>
	private	void Generate12(bool _12, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _12 )
		{
			GameObject _12ParticulesClone 			= (GameObject) Instantiate(emitter12,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _12ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("12", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 13, the i key alone; i with right shift gives 63.
	/// </summary>
	private	void Generate13(bool _13, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _13 )
		{
			GameObject _13ParticulesClone 			= (GameObject) Instantiate(emitter13,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _13ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("13", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 14, the j key alone; j with right shift gives 64.
	/// </summary>
	private	void Generate14(bool _14, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _14 )
		{
			GameObject _14ParticulesClone 			= (GameObject) Instantiate(emitter14,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _14ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("14", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 15, the y key alone; y with right shift gives 65.
	/// </summary>
	private	void Generate15(bool _15, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _15 )
		{
			GameObject _15ParticulesClone 			= (GameObject) Instantiate(emitter15,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _15ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("15", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 16, the b key alone, the last of the plain letter codes; codes 17 to 20 have no method.
	/// </summary>
	private	void Generate16(bool _16, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _16 )
		{
			GameObject _16ParticulesClone 			= (GameObject) Instantiate(emitter16,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _16ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("16", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 21, right shift with 1, the first of the right shift digit run 21 to 30.
	/// </summary>
	private	void Generate21(bool _21, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _21 )
		{
			GameObject _21ParticulesClone 			= (GameObject) Instantiate(emitter21,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _21ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("21", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 22, right shift with 2. When a delete finds no '22(Clone)' of this owner, nothing
	/// happens and no error is raised.
	/// </summary>
	private	void Generate22(bool _22, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _22 )
		{
			GameObject _22ParticulesClone 			= (GameObject) Instantiate(emitter22,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _22ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("22", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 23, right shift with 3. The copy is spawned with no parent, so it stays at the world
	/// position sent even when its owner moves on.
	/// </summary>
	private	void Generate23(bool _23, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _23 )
		{
			GameObject _23ParticulesClone 			= (GameObject) Instantiate(emitter23,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _23ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("23", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 24, right shift with 4. The owner name is only stored on the copy; removal matches on
	/// the id alone.
	/// </summary>
	private	void Generate24(bool _24, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _24 )
		{
			GameObject _24ParticulesClone 			= (GameObject) Instantiate(emitter24,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _24ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("24", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 25, right shift with 5. The false branch leaves other owners' copies of the same code
	/// in place.
	/// </summary>
	private	void Generate25(bool _25, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _25 )
		{
			GameObject _25ParticulesClone 			= (GameObject) Instantiate(emitter25,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _25ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("25", spOwnId, spOwnNam);
		}
	}

	
	/// <summary>
	/// Code 26, right shift with 6. The cast to GameObject holds because Instantiate is given a
	/// GameObject field.
	/// </summary>
	private	void Generate26(bool _26, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _26 )
		{
			GameObject _26ParticulesClone 			= (GameObject) Instantiate(emitter26,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _26ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("26", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 27, right shift with 7. The position is used as world coordinates exactly as received.
	/// </summary>
	private	void Generate27(bool _27, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _27 )
		{
			GameObject _27ParticulesClone 			= (GameObject) Instantiate(emitter27,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _27ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("27", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 28, right shift with 8; create and delete requests for it pass through InitiateEffect
	/// with index 28.
	/// </summary>
	private	void Generate28(bool _28, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _28 )
		{
			GameObject _28ParticulesClone 			= (GameObject) Instantiate(emitter28,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _28ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("28", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 29, right shift with 9; tab[29] records whether this client's next press of that pair
	/// creates or deletes.
	/// </summary>
	private	void Generate29(bool _29, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _29 )
		{
			GameObject _29ParticulesClone 			= (GameObject) Instantiate(emitter29,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _29ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("29", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 30, right shift with 0, which closes the run at 30 rather than opening it at 20.
	/// </summary>
	private	void Generate30(bool _30, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _30 )
		{
			GameObject _30ParticulesClone 			= (GameObject) Instantiate(emitter30,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _30ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("30", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 31, left alt with 1, the first of the left alt digit codes 31 to 39.
	/// </summary>
	private	void Generate31(bool _31, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _31 )
		{
			GameObject _31ParticulesClone 			= (GameObject) Instantiate(emitter31,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _31ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("31", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 32, left alt with 2. Left alt is held with GetKey, the digit fires on GetKeyDown.
	/// </summary>
	private	void Generate32(bool _32, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _32 )
		{
			GameObject _32ParticulesClone 			= (GameObject) Instantiate(emitter32,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _32ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("32", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 33, left alt with 3; the owner stamp lets an Out for that owner remove it through
	/// Generate00.
	/// </summary>
	private	void Generate33(bool _33, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _33 )
		{
			GameObject _33ParticulesClone 			= (GameObject) Instantiate(emitter33,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _33ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("33", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 34, left alt with 4. A delete item for it names the owner, so StopOneSpell never
	/// touches this client's own copies unless the ids match.
	/// </summary>
	private	void Generate34(bool _34, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _34 )
		{
			GameObject _34ParticulesClone 			= (GameObject) Instantiate(emitter34,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _34ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("34", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 35, left alt with 5; the instance name '35(Clone)' is what StopOneSpell matches.
	/// </summary>
	private	void Generate35(bool _35, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _35 )
		{
			GameObject _35ParticulesClone 			= (GameObject) Instantiate(emitter35,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _35ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("35", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 36, left alt with 6; a rename of the emitter36 prefab makes its copies unreachable by
	/// StopOneSpell, though Generate00 still finds them by owner.
	/// </summary>
	private	void Generate36(bool _36, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _36 )
		{
			GameObject _36ParticulesClone 			= (GameObject) Instantiate(emitter36,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _36ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("36", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 37, left alt with 7; copies keep running until a delete, an Out, or a Cln for their
	/// owner arrives.
	/// </summary>
	private	void Generate37(bool _37, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _37 )
		{
			GameObject _37ParticulesClone 			= (GameObject) Instantiate(emitter37,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _37ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("37", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 38, left alt with 8; rights for it are checked with the string '38' against the list
	/// the level selects.
	/// </summary>
	private	void Generate38(bool _38, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _38 )
		{
			GameObject _38ParticulesClone 			= (GameObject) Instantiate(emitter38,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _38ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("38", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 39, left alt with 9, the last left alt digit code; left alt with 0 has no code.
	/// </summary>
	private	void Generate39(bool _39, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _39 )
		{
			GameObject _39ParticulesClone 			= (GameObject) Instantiate(emitter39,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _39ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("39", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 40, the only binding with the down arrow: down held, then 0.
	/// </summary>
	private	void Generate40(bool _40, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _40 )
		{
			GameObject _40ParticulesClone 			= (GameObject) Instantiate(emitter40,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _40ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("40", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 41, up held with 1, the first of the up arrow codes 41 to 48 and 50.
	/// </summary>
	private	void Generate41(bool _41, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _41 )
		{
			GameObject _41ParticulesClone 			= (GameObject) Instantiate(emitter41,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _41ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("41", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 42, up held with 2, provided left shift is not held.
	/// </summary>
	private	void Generate42(bool _42, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _42 )
		{
			GameObject _42ParticulesClone 			= (GameObject) Instantiate(emitter42,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _42ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("42", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 43, up held with 3; as with every up binding, the arrow uses GetKey and must already be
	/// down when the digit is pressed.
	/// </summary>
	private	void Generate43(bool _43, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _43 )
		{
			GameObject _43ParticulesClone 			= (GameObject) Instantiate(emitter43,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _43ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("43", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 44, up held with 4; the plain digit 4 without up gives 84 instead.
	/// </summary>
	private	void Generate44(bool _44, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _44 )
		{
			GameObject _44ParticulesClone 			= (GameObject) Instantiate(emitter44,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _44ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("44", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 45, up held with 5; the plain digit form is 85.
	/// </summary>
	private	void Generate45(bool _45, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _45 )
		{
			GameObject _45ParticulesClone 			= (GameObject) Instantiate(emitter45,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _45ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("45", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 46, up held with 6; the plain digit form is 86.
	/// </summary>
	private	void Generate46(bool _46, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _46 )
		{
			GameObject _46ParticulesClone 			= (GameObject) Instantiate(emitter46,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _46ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("46", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 47, up held with 7; the plain digit form is 87.
	/// </summary>
	private	void Generate47(bool _47, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _47 )
		{
			GameObject _47ParticulesClone 			= (GameObject) Instantiate(emitter47,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _47ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("47", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 48, up held with 8, the last up code before the right alt exception at 49.
	/// </summary>
	private	void Generate48(bool _48, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _48 )
		{
			GameObject _48ParticulesClone 			= (GameObject) Instantiate(emitter48,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _48ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("48", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 49, right alt held with 9, the one code in the 41 to 50 run not bound to the up arrow.
	/// </summary>
	private	void Generate49(bool _49, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _49 )
		{
			GameObject _49ParticulesClone 			= (GameObject) Instantiate(emitter49,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _49ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("49", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 50, up held with 0; the plain 0 gives 80, and down with 0 gives 40.
	/// </summary>
	private	void Generate50(bool _50, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _50 )
		{
			GameObject _50ParticulesClone 			= (GameObject) Instantiate(emitter50,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _50ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("50", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 51, right shift with c, the first of the right shift letter codes 51 to 65.
	/// </summary>
	private	void Generate51(bool _51, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _51 )
		{
			GameObject _51ParticulesClone 			= (GameObject) Instantiate(emitter51,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _51ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("51", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 52, right shift with h; CreateItem logs a line before each delete of this code.
	/// </summary>
	private	void Generate52(bool _52, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _52 )
		{
			GameObject _52ParticulesClone 			= (GameObject) Instantiate(emitter52,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _52ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("52", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 53, right shift with f.  Its plain form f gives 03.
	/// </summary>
	private	void Generate53(bool _53, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _53 )
		{
			GameObject _53ParticulesClone 			= (GameObject) Instantiate(emitter53,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _53ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("53", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 54, right shift with k; its plain form k gives 04.
	/// </summary>
	private	void Generate54(bool _54, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _54 )
		{
			GameObject _54ParticulesClone 			= (GameObject) Instantiate(emitter54,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _54ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("54", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 55, right shift with n; its plain form n gives 05.
	/// </summary>
	private	void Generate55(bool _55, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _55 )
		{
			GameObject _55ParticulesClone 			= (GameObject) Instantiate(emitter55,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _55ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("55", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 56, right shift with v; v alone is 06 and v with left alt gives the level codes 121 to
	/// 132.
	/// </summary>
	private	void Generate56(bool _56, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _56 )
		{
			GameObject _56ParticulesClone 			= (GameObject) Instantiate(emitter56,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _56ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;			
		}
		else 
		{
			StopOneSpell("56", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 57, right shift with l; l alone is 08, one of the two letters whose right shift codes
	/// swap.
	/// </summary>
	private	void Generate57(bool _57, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _57 )
		{
			GameObject _57ParticulesClone 			= (GameObject) Instantiate(emitter57,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _57ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("57", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 58, right shift with g; g alone is 07.
	/// </summary>
	private	void Generate58(bool _58, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _58 )
		{
			GameObject _58ParticulesClone 			= (GameObject) Instantiate(emitter58,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _58ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("58", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 59, right shift with o; o alone is 09.
	/// </summary>
	private	void Generate59(bool _59, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _59 )
		{
			GameObject _59ParticulesClone 			= (GameObject) Instantiate(emitter59,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _59ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("59", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 60, right shift with r; r alone is 10 and r with left alt is 100.
	/// </summary>
	private	void Generate60(bool _60, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _60 )
		{
			GameObject _60ParticulesClone 			= (GameObject) Instantiate(emitter60,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _60ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("60", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 61, right shift with p; p alone is 11 and p with left alt is 140.
	/// </summary>
	private	void Generate61(bool _61, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _61 )
		{
			GameObject _61ParticulesClone 			= (GameObject) Instantiate(emitter61,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _61ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("61", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 62, right shift with u; u alone is 12.
	/// </summary>
	private	void Generate62(bool _62, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _62 )
		{
			GameObject _62ParticulesClone 			= (GameObject) Instantiate(emitter62,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _62ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("62", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 63, right shift with i; i alone is 13.
	/// </summary>
	private	void Generate63(bool _63, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _63 )
		{
			GameObject _63ParticulesClone 			= (GameObject) Instantiate(emitter63,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _63ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("63", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 64, right shift with j; j alone is 14.
	/// </summary>
	private	void Generate64(bool _64, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _64 )
		{
			GameObject _64ParticulesClone 			= (GameObject) Instantiate(emitter64,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _64ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("64", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 65, right shift with y, the last right shift letter code; y alone is 15.
	/// </summary>
	private	void Generate65(bool _65, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _65 )
		{
			GameObject _65ParticulesClone 			= (GameObject) Instantiate(emitter65,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _65ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("65", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 80, the plain 0 key with right shift, left alt, up and down all released.
	/// </summary>
	private	void Generate80(bool _80, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _80 )
		{
			GameObject _80ParticulesClone 			= (GameObject) Instantiate(emitter80,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _80ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("80", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 81, the plain 1 key with right shift, left alt, up and down released; up with 1 gives
	/// 41 instead.
	/// </summary>
	private	void Generate81(bool _81, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _81 )
		{
			GameObject _81ParticulesClone 			= (GameObject) Instantiate(emitter81,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _81ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("81", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 82, the plain 2 key with right shift, left alt and up released.
	/// </summary>
	private	void Generate82(bool _82, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _82 )
		{
			GameObject _82ParticulesClone 			= (GameObject) Instantiate(emitter82,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _82ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("82", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 83, the plain 3 key; up with 3 gives 43 and left alt with 3 gives 33 instead.
	/// </summary>
	private	void Generate83(bool _83, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _83 )
		{
			GameObject _83ParticulesClone 			= (GameObject) Instantiate(emitter83,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _83ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("83", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 84, the plain 4 key, under the same modifier rule as 82 to 88.
	/// </summary>
	private	void Generate84(bool _84, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _84 )
		{
			GameObject _84ParticulesClone 			= (GameObject) Instantiate(emitter84,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _84ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("84", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 85, the plain 5 key; right shift with 5 gives 25 instead.
	/// </summary>
	private	void Generate85(bool _85, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _85 )
		{
			GameObject _85ParticulesClone 			= (GameObject) Instantiate(emitter85,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _85ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("85", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 86, the plain 6 key; left alt with 6 gives 36 instead.
	/// </summary>
	private	void Generate86(bool _86, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _86 )
		{
			GameObject _86ParticulesClone 			= (GameObject) Instantiate(emitter86,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _86ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("86", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 87, the plain 7 key; up with 7 gives 47 instead.
	/// </summary>
	private	void Generate87(bool _87, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _87 )
		{
			GameObject _87ParticulesClone 			= (GameObject) Instantiate(emitter87,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _87ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("87", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 88, the plain 8 key, the last code under the 82 to 88 modifier rule.
	/// </summary>
	private	void Generate88(bool _88, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _88 )
		{
			GameObject _88ParticulesClone 			= (GameObject) Instantiate(emitter88,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _88ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("88", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 89, the plain 9 key, which also requires right alt released because right alt with 9
	/// gives 49.
	/// </summary>
	private	void Generate89(bool _89, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _89 )
		{
			GameObject _89ParticulesClone 			= (GameObject) Instantiate(emitter89,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _89ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("89", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 90, reached through CreateItem and StartRemoteEffect when the server sends '90'; delete
	/// matches '90(Clone)'.
	/// </summary>
	private	void Generate90(bool _90, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _90 )
		{
			GameObject _90ParticulesClone 			= (GameObject) Instantiate(emitter90,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _90ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("90", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 91, spawned or removed when the server's message carries '91', matched as '91(Clone)'
	/// on delete.
	/// </summary>
	private	void Generate91(bool _91, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _91 )
		{
			GameObject _91ParticulesClone 			= (GameObject) Instantiate(emitter91,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _91ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("91", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 92, handled like 90 and 91 from the server's It, DIt and ItLi messages.
	/// </summary>
	private	void Generate92(bool _92, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _92 )
		{
			GameObject _92ParticulesClone 			= (GameObject) Instantiate(emitter92,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _92ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("92", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 93, the last of the 90 to 93 group; its copies are removed by delete or by Generate00
	/// for their owner.
	/// </summary>
	private	void Generate93(bool _93, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _93 )
		{
			GameObject _93ParticulesClone 			= (GameObject) Instantiate(emitter93,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _93ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("93", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 94, keypad [4] with no modifier test, the first of the keypad codes 94 to 99.
	/// </summary>
	private	void Generate94(bool _94, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _94 )
		{
			GameObject _94ParticulesClone 			= (GameObject) Instantiate(emitter94,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _94ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("94", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 95, keypad [5]; keypad bindings do not test any modifier.
	/// </summary>
	private	void Generate95(bool _95, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _95 )
		{
			GameObject _95ParticulesClone 			= (GameObject) Instantiate(emitter95,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _95ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("95", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 96, keypad [6].  Its toggle state lives in tab[96].
	/// </summary>
	private	void Generate96(bool _96, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _96 )
		{
			GameObject _96ParticulesClone 			= (GameObject) Instantiate(emitter96,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _96ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("96", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 97, keypad [7]; tab[97] records whether the next press creates or deletes.
	/// </summary>
	private	void Generate97(bool _97, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _97 )
		{
			GameObject _97ParticulesClone 			= (GameObject) Instantiate(emitter97,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _97ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("97", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 98, keypad [8]; the rights check uses the string '98'.
	/// </summary>
	private	void Generate98(bool _98, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _98 )
		{
			GameObject _98ParticulesClone 			= (GameObject) Instantiate(emitter98,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _98ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("98", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 99, keypad [9], the last keypad code.
	/// </summary>
	private	void Generate99(bool _99, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _99 )
		{
			GameObject _99ParticulesClone 			= (GameObject) Instantiate(emitter99,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _99ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("99", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 100, left alt with r, on any level.
	/// </summary>
	private	void Generate100(bool _100, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _100 )
		{
			GameObject _100ParticulesClone 			= (GameObject) Instantiate(emitter100,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _100ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("100", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 101, left alt with b on level '01Reg01', the first of the level codes 101 to 112.
	/// </summary>
	private	void Generate101(bool _101, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _101 )
		{
			GameObject _101ParticulesClone 			= (GameObject) Instantiate(emitter101,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _101ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("101", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 102, left alt with b on level '01Reg02'.
	/// </summary>
	private	void Generate102(bool _102, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _102 )
		{
			GameObject _102ParticulesClone 			= (GameObject) Instantiate(emitter102,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _102ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("102", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 103, left alt with b on level '01Reg03'.
	/// </summary>
	private	void Generate103(bool _103, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _103 )
		{
			GameObject _103ParticulesClone 			= (GameObject) Instantiate(emitter103,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _103ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("103", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 104, left alt with b on level '01Reg04'.
	/// </summary>
	private	void Generate104(bool _104, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _104 )
		{
			GameObject _104ParticulesClone 			= (GameObject) Instantiate(emitter104,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _104ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("104", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 105, left alt with b on level '01Reg05'.
	/// </summary>
	private	void Generate105(bool _105, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _105 )
		{
			GameObject _105ParticulesClone 			= (GameObject) Instantiate(emitter105,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _105ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("105", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 106, left alt with b on level '01Reg06'.
	/// </summary>
	private	void Generate106(bool _106, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _106 )
		{
			GameObject _106ParticulesClone 			= (GameObject) Instantiate(emitter106,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _106ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("106", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 107, left alt with b on level '01Reg07'.
	/// </summary>
	private	void Generate107(bool _107, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _107 )
		{
			GameObject _107ParticulesClone 			= (GameObject) Instantiate(emitter107,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _107ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("107", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 108, left alt with b on level '01Reg08'.
	/// </summary>
	private	void Generate108(bool _108, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _108 )
		{
			GameObject _108ParticulesClone 			= (GameObject) Instantiate(emitter108,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _108ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("108", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 109, left alt with b on level '01Reg09'.
	/// </summary>
	private	void Generate109(bool _109, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _109 )
		{
			GameObject _109ParticulesClone 			= (GameObject) Instantiate(emitter109,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _109ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("109", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 110, left alt with b on level '01Reg10'.
	/// </summary>
	private	void Generate110(bool _110, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _110 )
		{
			GameObject _110ParticulesClone 			= (GameObject) Instantiate(emitter110,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _110ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("110", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 111, left alt with b on level '01Reg11'.
	/// </summary>
	private	void Generate111(bool _111, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _111 )
		{
			GameObject _111ParticulesClone 			= (GameObject) Instantiate(emitter111,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _111ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("111", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 112, left alt with b on level '01Reg12', the last b level code.
	/// </summary>
	private	void Generate112(bool _112, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _112 )
		{
			GameObject _112ParticulesClone 			= (GameObject) Instantiate(emitter112,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _112ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("112", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 120, reached from the server's It, DIt and ItLi messages; it sits just below the v
	/// level run 121 to 132.
	/// </summary>
	private	void Generate120(bool _120, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _120 )
		{
			GameObject _120ParticulesClone 			= (GameObject) Instantiate(emitter120,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _120ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("120", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 121, left alt with v on level '01Reg01', the first of the level codes 121 to 132.
	/// </summary>
	private	void Generate121(bool _121, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _121 )
		{
			GameObject _121ParticulesClone 			= (GameObject) Instantiate(emitter121,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _121ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("121", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 122, left alt with v on level '01Reg02'.
	/// </summary>
	private	void Generate122(bool _122, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _122 )
		{
			GameObject _122ParticulesClone 			= (GameObject) Instantiate(emitter122,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _122ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("122", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 123, left alt with v on level '01Reg03'.
	/// </summary>
	private	void Generate123(bool _123, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _123 )
		{
			GameObject _123ParticulesClone 			= (GameObject) Instantiate(emitter123,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _123ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("123", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 124, left alt with v on level '01Reg04'.
	/// </summary>
	private	void Generate124(bool _124, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _124 )
		{
			GameObject _124ParticulesClone 			= (GameObject) Instantiate(emitter124,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _124ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("124", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 125, left alt with v on level '01Reg05'.
	/// </summary>
	private	void Generate125(bool _125, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _125 )
		{
			GameObject _125ParticulesClone 			= (GameObject) Instantiate(emitter125,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _125ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("125", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 126, left alt with v on level '01Reg06'.
	/// </summary>
	private	void Generate126(bool _126, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _126 )
		{
			GameObject _126ParticulesClone 			= (GameObject) Instantiate(emitter126,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _126ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("126", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 127, left alt with v on level '01Reg07'.
	/// </summary>
	private	void Generate127(bool _127, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _127 )
		{
			GameObject _127ParticulesClone 			= (GameObject) Instantiate(emitter127,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _127ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("127", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 128, left alt with v on level '01Reg08'.
	/// </summary>
	private	void Generate128(bool _128, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _128 )
		{
			GameObject _128ParticulesClone 			= (GameObject) Instantiate(emitter128,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _128ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("128", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 129, left alt with v on level '01Reg09'.
	/// </summary>
	private	void Generate129(bool _129, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _129 )
		{
			GameObject _129ParticulesClone 			= (GameObject) Instantiate(emitter129,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _129ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("129", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 130, left alt with v on level '01Reg10'.
	/// </summary>
	private	void Generate130(bool _130, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _130 )
		{
			GameObject _130ParticulesClone 			= (GameObject) Instantiate(emitter130,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _130ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("130", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 131, left alt with v on level '01Reg11'.
	/// </summary>
	private	void Generate131(bool _131, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _131 )
		{
			GameObject _131ParticulesClone 			= (GameObject) Instantiate(emitter131,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _131ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("131", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 132, left alt with v on level '01Reg12', the last v level code.
	/// </summary>
	private	void Generate132(bool _132, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _132 )
		{
			GameObject _132ParticulesClone 			= (GameObject) Instantiate(emitter132,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _132ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("132", spOwnId, spOwnNam);
		}
	}
	
	
	/// <summary>
	/// Code 140, left alt with p, the highest code and so the highest bit tab must hold.
	/// </summary>
	private	void Generate140(bool _140, float x, float y, float z, float t, float u, float v, float w, int spOwnId, string spOwnNam)
	{
		if ( _140 )
		{
			GameObject _140ParticulesClone 			= (GameObject) Instantiate(emitter140,new Vector3(x, y, z), new Quaternion (t, u, v, w)); 
			MA_SpellOwner script						= _140ParticulesClone.GetComponent<MA_SpellOwner>();
			script.ownerCode		        		=	spOwnId;
			script.ownerName						=	spOwnNam;
		}
		else 
		{
			StopOneSpell("140", spOwnId, spOwnNam);
		}
	}
	

	
	/// <summary>
	/// Matches the instance name of the prefab named by the code, such as "10(Clone)", and the
	/// owner id. A matching object without MA_SpellOwner throws.
	/// </summary>
	private void StopOneSpell(string spellToStop, int spOwnID, string spOwnNa)
	{
		GameObject[] spells = GameObject.FindGameObjectsWithTag("Spell"); 
		
		if (spells != null)
		{
			foreach (GameObject item in spells) 
			{
				// The name is tested first, so objects of other codes are skipped without reading
				// their component; a copy whose name was changed after spawning is never matched.
				if(item.name == spellToStop + "(Clone)")
				{
					MA_SpellOwner script = item.GetComponent<MA_SpellOwner>();
				
					int ownerCode = script.ownerCode;
					
					// Among copies of the same code, the owner id alone decides; the name argument
					// is not compared.
					if(item.tag == "Spell" && spOwnID == ownerCode)
					{
						Destroy(item);
					}				
				}
			}
		}
	}	

	
	/// <summary>
	/// Sends ClDB and then Out on the same connection when the application quits; an Out reply that
	/// arrives is handled by the Out case in OnExtensionResponse.
	/// </summary>
	void OnApplicationQuit()
	{
		CleanDataBase();
		SendLogoutToClients();
	}

	void OnDestroy()
	{
		UnSubscribeEvents();
	}

}
