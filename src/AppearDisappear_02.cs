using UnityEngine;
using System.Collections;

/// <summary>
/// Toggles element on a key press; after the first hide-and-show cycle, temp makes every later
/// press hide then re-show after latence seconds.
/// </summary>
public class AppearDisappear_02 : MonoBehaviour
{
	//Variables setup
	public GameObject  element;
	/// <summary>
	/// Must be a name Input.GetKeyDown accepts, such as "space"; an unknown name makes Unity raise
	/// an error each frame.
	/// </summary>
	public string      ActiveKey   = string.Empty;		//This is the keyboard key that triggers each showing and hiding of the element
	public bool        onOff;
	public bool        temp;
	public float       latence;

void Awake()
{
	// Starts hidden so the first press always shows the element.
	element.SetActiveRecursively(false);
	onOff=false;						//onOff is a bool (boolean)that is false
}

void Update ()
	{	
		if (Input.GetKeyDown(ActiveKey))
		{//this is the test if a key has been pressed
			
			if (temp ==false)
				{	if (onOff == false)  	//tests for value of onOff false.
					{
						element.SetActiveRecursively(true);//is false, therefore turns on object
						onOff = true;		//sets onoff to true.
					}
					else			//if the value of bool onOff is NOT false, it must be true
					{
						element.SetActiveRecursively(false);//is true, therefore turns off object
						onOff = false;				//sets onOff to false	
					}
				}
			else
				{
					// With temp true the key no longer toggles: it hides now and the coroutine
					// re-shows after latence, setting temp true again.
					element.SetActiveRecursively(false);
					temp = false;
					onOff=false;
					// Presses during the delay each start another coroutine, so several re-shows
					// can land.
					StartCoroutine(Delayed(latence));
			}
	}
}
		
	IEnumerator Delayed(float delay)
	{
		yield return new WaitForSeconds(delay);
		element.SetActiveRecursively(true);
		temp = true;
		onOff=true;
		
	}
}
