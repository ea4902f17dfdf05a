/*
 * Each frame, moves the object along its local forward axis, reversing direction once its world z
 * reaches 10 or -10.
 */
using UnityEngine;

//moves the object back and forth along the z axis between -10 and 10
public class WSP_TargetMover:MonoBehaviour
{
	private Transform myTransform;
	public float MoveSpeed = 2f;
	public bool MovingForward = true;

	void Start ()
	{
		myTransform = gameObject.transform;
	}

	void Update ()
	{
		if(MovingForward)
		{
			if(myTransform.position.z < 10f)
			{
				// Scaling by deltaTime makes MoveSpeed units per second, whatever the frame rate.
				myTransform.Translate(Vector3.forward * (MoveSpeed * Time.deltaTime));
			}
			else
			{
				MovingForward = false;
			}
		}
		else if(myTransform.position.z > -10f)
		{
			myTransform.Translate(-Vector3.forward * (MoveSpeed * Time.deltaTime));
		}
		else
		{
			MovingForward = true;
		}
	}
}
