using UnityEngine;

/// <summary>
/// Moves a remote player by the received updates; emptyQueue drops the buffered ones.
/// </summary>
public class NetworkTransformReceiver : MonoBehaviour
{
	public bool emptyQueue;
}
