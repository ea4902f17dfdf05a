using UnityEngine;

/// <summary>
/// Plain data pairing a vessel with an owner code and name; it holds no logic.
/// </summary>
public class MA_ShuttleOwner : MonoBehaviour
{
	//Main script tha matchs each Vessel with a specific owner
	public int ownerCode;
	public string ownerName;
	
}
