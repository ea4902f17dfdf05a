using System;

/// <summary>
/// Named by CullingAreaSettings_Auto; nothing reads it.
/// </summary>
[Serializable]
public class CullingOptions_Auto
{
}
