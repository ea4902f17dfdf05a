/*
 * Toggles the ControlWindow on contWindow by writing its bVisible flag when a Player-tagged
 * collider is inside this trigger or leaves it.
 */
using UnityEngine;

public class ControlWindowsTrigger : MonoBehaviour {

	#region Attributes
	public Transform contWindow;
	private ControlWindow controlWindowScript;
	#endregion
	#region UnityMethods
	
	void Awake(){
		if (contWindow) {
			print("ControlWindowtransform found");
		}
		controlWindowScript = contWindow.GetComponent<ControlWindow>();		
	}
	
	/// <summary>
	/// Sets the flag on every physics step that the player stays inside, not only on entry.
	/// </summary>
	void OnTriggerStay(Collider other) {
	
		if (other.CompareTag("Player")) {
			controlWindowScript.bVisible = true;
		}
	}
	
	void OnTriggerExit(Collider other){
		if (other.CompareTag("Player")) {
			controlWindowScript.bVisible = false;
		}
	}
	
	#endregion
}
