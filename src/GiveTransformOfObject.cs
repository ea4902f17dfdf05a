/*
 * Logs this object's name, tag, world position and rotation every frame while displayPosition is
 * set, with the log text in French.
 */
using UnityEngine;

public class GiveTransformOfObject : MonoBehaviour {
	# region attributs
	public bool		displayPosition;
	#endregion
	
	
#region Update Functions

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (displayPosition) {	
		// Rotation is printed as the raw quaternion components x, y, z, w, not as Euler angles.
		print("transformee de l'object ayant le nom : " + transform.name + ", " + 
				"le tag : " + transform.tag + ", " +
				"de coordonnees : " + 
				transform.position.x + ", " +  
				transform.position.y + ", " +
				transform.position.z + ", " + 
				transform.rotation.x + ", " +
				transform.rotation.y + ", " +
				transform.rotation.z + ", " +
				transform.rotation.w + ", "   
				);
		}
	}
	
	#endregion
}
