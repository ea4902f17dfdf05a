using UnityEngine;

/// <summary>
/// Named by CullingAreaSettings_Auto; nothing reads it.
/// </summary>
public class CullingArea_Auto : MonoBehaviour
{
}
