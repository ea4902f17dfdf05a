using UnityEngine;

/// <summary>
/// The avatar's movement: the Vertical axis walks forward, the Horizontal axis turns.
/// </summary>
public class MAv_UniversalMove_01 : MonoBehaviour
{
	public bool isMakingWay;
	public bool externalAnims;
	private float walkSpeed = 5f;
	private float turnSpeed = 90f;

	void Update()
	{
		float walk = Input.GetAxis("Vertical");
		float turn = Input.GetAxis("Horizontal");
		isMakingWay = walk != 0 || turn != 0;
		transform.Translate(Vector3.forward * (walk * walkSpeed * Time.deltaTime));
		transform.rotation = transform.rotation * Quaternion.Euler(0, turn * turnSpeed * Time.deltaTime, 0);
	}
}
