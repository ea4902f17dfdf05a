using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes Update run in the editor too, so each checked option reapplies its pass
/// every update until it is unchecked.
/// </summary>
[ExecuteInEditMode]
public class GameObjectsAutomaticNamingAndTagging : MonoBehaviour {	

#region Attributes

	public bool isNumbered;
	public string nomDuGO_recherche_01 = "ChairsGroup_";
	public string nomDuGO_recherche_02 = "chair";
	public string nomDuTag_01 = "ChairGroup";
	public string nomDuTag_02 = "CfSeat";
	
	public bool isAddCapsCollider;
	private CapsuleCollider cc;
	
	public bool isAdjustCapsCollider;
	public Vector3 capsCollCenter = new Vector3(0.005f, 0.53f, 0.03f);
	public float capsCollRadius = 0.3f;
	public float capsCollHeight = 1f;
	public int capsCollDirection = 1;
	
	public bool isRemovingCapsCollider;
	
	public bool isAddingComponent;
	
	public bool isAdjustingRotation;
	public string groupNameOnWork = "ConferenceRoom";
	public Vector3 rotationAdjustValues = Vector3.zero;
	
	public bool isLowering;
#endregion


#region Update Functions



	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
		// Tagging runs before numbering because the numbering pass finds seats by the tag set
		// here. Both name matches are case-sensitive.
		if (isNumbered) {	
			// searching the game object with such names
			GameObject[] GOs = FindObjectsOfType(typeof(GameObject)) as GameObject[]; 
     		foreach( GameObject Go in GOs) {
				if (Go.name.StartsWith(nomDuGO_recherche_01)) {
					Go.tag = nomDuTag_01;
				}
				else if(Go.name.Equals(nomDuGO_recherche_02)) {
					Go.tag = nomDuTag_02;
				}
			}
			
			// numerotation of each object
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			int numbering = 0;
			foreach(GameObject go in GOsWithTag) {
				// Pads single digits to keep names the same width: 3 gives "chair03" and 12 gives
				// "chair12". From 100 on, names grow to three digits.
				if(numbering < 10) {
					go.name = nomDuGO_recherche_02 + "0" + numbering.ToString();
				}
				else {
					go.name = nomDuGO_recherche_02 + numbering.ToString();
				}
				numbering++;
			}
		}
		
		
		//Adding CapsuleCollider to object having this tag
		if(isAddCapsCollider) {
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag)
			{
				// Skips seats that already have one, so repeated updates add only one collider
				// each.
				if (!go.GetComponent<CapsuleCollider>()) {
					go.AddComponent<CapsuleCollider>();
				}
			}
		}
		
		
		//Adjusting CapsuleCollider values
		if(isAdjustCapsCollider) {
			// searching the game object with such tag
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag) {
				// checking if GO has capCol attached
				CapsuleCollider cc = go.GetComponent<CapsuleCollider>();
				if (cc != null) {
					cc.center = capsCollCenter;
					cc.radius = capsCollRadius;
					cc.height = capsCollHeight;
					cc.direction = capsCollDirection;				
				}
			}
		}
		
		
		//Removing ALL CapsuleCollider attached to the objects having this tag
		if(isRemovingCapsCollider) {
			// searching the game object with such tag
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag) {
				// This also collects colliders on child objects. DestroyImmediate is used because
				// Destroy is not allowed in edit mode.
				CapsuleCollider[] CapsCollAttached = go.GetComponentsInChildren<CapsuleCollider>();
				foreach(CapsuleCollider cc in CapsCollAttached)
				{
					DestroyImmediate(cc);
				}	
			}
		}	
		
		
		// Adding a "something" Component  
		if(isAddingComponent) {
			// searching the game object with such tag
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag) {
				//Adding a "something" Component  
				if (!go.GetComponent<DB_CfRoomSeatManagement>())
				{
						DB_CfRoomSeatManagement dbcf = go.AddComponent<DB_CfRoomSeatManagement>();
						
						// Assigning the GUISkin to the added component
						if(dbcf != null)
						{
							print("suis dans AddingGUISkin");
							// The path is relative to a Resources folder. If the asset is not a
							// GUISkin, the cast gives null.
							dbcf.gSkin = Resources.Load("Skin_B/skin_B") as GUISkin;
						}
				}
			}
		}
		
		
		//Adjusting rotation in the works
		if (isAdjustingRotation){
			// searching the game object with such tag
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag) {
				// Every seat must have a grandparent, and that grandparent's name selects the
				// group.
				print ("transform parent name to modify = "+ go.transform.parent.parent.name);
				string parentTr = go.transform.parent.parent.name;
				if (parentTr.Equals(groupNameOnWork)){				
					DB_CfRoomSeatManagement dbcfrsm = go.GetComponent<DB_CfRoomSeatManagement>();
					if (dbcfrsm != null) dbcfrsm.rotationOnChair = rotationAdjustValues;
				}
			}
			
		}
		
		
		// Lowering
		if (isLowering){
			// searching the game object with such tag
			GameObject[] GOsWithTag = GameObject.FindGameObjectsWithTag (nomDuTag_02);
			foreach(GameObject go in GOsWithTag) {
				go.name = go.name.ToLower();
			}
		}
	}

#endregion
}
