using UnityEngine;

/// <summary>
/// The last known pose of an object, to tell when it moved.
/// </summary>
public class NetworkTransform
{
	private GameObject obj;
	private Vector3 position;
	private Quaternion rotation;

	public NetworkTransform(GameObject obj)
	{
		this.obj = obj;
		position = obj.transform.position;
		rotation = obj.transform.rotation;
	}

	// true, keeping the new values, when the position or rotation changed since the last call
	public bool UpdateIfDifferent()
	{
		Quaternion r = obj.transform.rotation;
		if (obj.transform.position == position && r.x == rotation.x && r.y == rotation.y && r.z == rotation.z && r.w == rotation.w)
		{
			return false;
		}
		position = obj.transform.position;
		rotation = r;
		return true;
	}
}
