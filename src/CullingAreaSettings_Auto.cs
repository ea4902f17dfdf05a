/*
 * Serializable pair linking a CullingArea_Auto script to its CullingOptions_Auto settings.
 */
using UnityEngine;
using System;

[Serializable]
public class CullingAreaSettings_Auto
{
	public CullingArea_Auto script;
	public CullingOptions_Auto cullingOptions;
}
