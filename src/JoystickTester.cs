/*
 * Each frame, logs the name of each of four joysticks whose X or Y axis passes 0.2 in either
 * direction.
 */
using UnityEngine;

public class JoystickTester : MonoBehaviour {
	
	#region Update Functions

	void Update () {
		for (int i = 0; i < 4; i++) {
			if (Mathf.Abs(Input.GetAxis("Joy" + i + "X")) > 0.2f || Mathf.Abs(Input.GetAxis("Joy" + i + "Y")) > 0.2f) {
				Debug.Log(Input.GetJoystickNames()[i] + " is moved");
			}
		}
	}
	#endregion
}
