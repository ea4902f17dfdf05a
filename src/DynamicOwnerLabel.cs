using UnityEngine;

/// <summary>
/// Sets the TextMesh on this object once at start from the owner on parentObject; later owner
/// changes are not shown.
/// </summary>
public class DynamicOwnerLabel : MonoBehaviour
{
	//Variables
	public Transform parentObject;
	private MA_SpellOwner OwnerNameScrpt;
	public string label = string.Empty;

	// Use this for initialization
	void Start () 
	{
		//we target locally the info about the owner
		OwnerNameScrpt = parentObject.GetComponent<MA_SpellOwner>();

		if (OwnerNameScrpt != null)
		{
			//we pass the info
			label = OwnerNameScrpt.ownerName + "'s Shuttle";

			//and we can combine it with the GUI text
			TextMesh myGUI = this.transform.GetComponent<TextMesh>();
			myGUI.text = label;
		}
	}
}
