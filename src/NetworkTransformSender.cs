using UnityEngine;

/// <summary>
/// Sends the local player's moves; the scripts switch it off while the player stays still on the ship.
/// </summary>
public class NetworkTransformSender : MonoBehaviour
{
}
