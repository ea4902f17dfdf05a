using UnityEngine;

/// <summary>
/// The control panel, drawn while bVisible.
/// </summary>
public class ControlWindow : MonoBehaviour
{
	public bool bVisible;

	void OnGUI()
	{
		if (bVisible)
		{
			GUI.Box(new Rect(10, 10, 200, 100), name);
		}
	}
}
