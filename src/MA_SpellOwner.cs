using UnityEngine;

/// <summary>
/// Plain data read by DynamicOwnerLabel, whose ownerName forms the shuttle label.
/// </summary>
public class MA_SpellOwner : MonoBehaviour
{
	//Main script - matchs username with gameobject
	public int ownerCode;
	public string ownerName;
	
}
