using UnityEngine;

/// <summary>
/// Holds no state and acts on nothing; Start and Update are empty.
/// </summary>
public class BecomingChildOfTheShip : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
