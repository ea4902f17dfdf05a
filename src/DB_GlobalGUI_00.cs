using UnityEngine;

/// <summary>
/// enter is true while no text is being typed, so the keyboard is free for shortcuts.
/// </summary>
public class DB_GlobalGUI_00 : MonoBehaviour
{
	public bool enter = true;
}
