using UnityEngine;
using System.Collections;

/// <summary>
/// Orbits the camera around the target and zooms it with the scroll wheel. With autoZoom on, it
/// pulls in toward the target when geometry blocks the view. The local avatar is hidden at minimum
/// zoom.
/// </summary>
public class WowCamera_003 : MonoBehaviour {
	
	public Transform target;
	
	public float targetHeight = 3f;				// Vertical offset adjustment
	public float distance = 9.0f;						// Default Distance
	public float offsetFromWall = 0.1f;				// Bring camera away from any colliding objects
	public float maxDistance = 100;					// Maximum zoom Distance
	public float minDistance = 0.6f;					// Minimum zoom Distance
	public float xSpeed = 200.0f;						// Orbit speed (Left/Right)
	public float ySpeed = 200.0f;						// Orbit speed (Up/Down)
	public int yMinLimit = -80;						// Looking up limit
	public int yMaxLimit = 80;							// Looking down limit
	public int zoomRate = 40;							// Zoom Speed
	public float rotationDampening = 3.0f;		// Auto Rotation speed (higher = faster)
	public float zoomDampening = 5.0f;				// Auto Zoom speed (Higher = faster)
	public LayerMask collisionLayers = -1;		// What the camera will collide with
	public bool lockToRearOfTarget = true;		// Lock camera to rear of target
	public bool allowMouseInputX = true;		// Enable Mouse
	public bool allowMouseInputY = true;		// Enable Mouse
	public bool webScreenMode = false;
	public bool cameraStartingOn = false;
	public bool autoZoom = false;
	public float landscapeBackStiffness = 5.0f;
	public float cameraStartingTime = 0.2f;
	
	float xDeg = 0.0f;
	float yDeg = 0.0f;
	float zDeg = 0.0f;
	float currentDistance = 0.0f;
	float desiredDistance = 0.0f;
	float correctedDistance = 0.0f;
	bool rotateBehind = false;
	private GameObject playerSkin;
	private int xMinLimit = -360;					// Looking left limit
	private int xMaxLimit = 360;						// Looking right limit
	
	/// <summary>
	/// Each call reopens the start-up window of cameraStartingTime seconds. During that window,
	/// mouse input is ignored.
	/// </summary>
	public void Init()
	{

		cameraStartingOn = true;
		StartPositionningCamera();
	}

	void Start ()
	{

		// get the current rotation of the camera based on it's position in the world
		Vector3 angles = transform.eulerAngles; 
		xDeg = angles.y;
		yDeg = angles.x;
		currentDistance = distance;  
		desiredDistance = distance;
		correctedDistance = distance;
		
		// Lock the physics rigidbody (be sure to use angular dampening as fast as possible)
		if(GetComponent<Rigidbody>())
		GetComponent<Rigidbody>().freezeRotation = true;

		if(lockToRearOfTarget)
		rotateBehind = true;

		Init();

		
	}
	
	void StartPositionningCamera()
	{

		StartCoroutine(CameraStartingPosition(cameraStartingTime));
	}
	
	IEnumerator CameraStartingPosition(float waitTime) 
	{
		
		yield return new WaitForSeconds(waitTime);
		
		cameraStartingOn = false;
	}

	void Update()
	{
		if(!playerSkin)
		{
			//find it
			playerSkin = GameObject.FindGameObjectWithTag("localAvatar");
		}
		else
		{
			// This is an exact float comparison. It holds when Mathf.Clamp pins the zoom to
			// minDistance, which happens when the user scrolls fully in.
			if(correctedDistance == minDistance)
			{
				playerSkin.SetActive(false);
			}
			else
			{
				playerSkin.SetActive(true);
			}
		}
	}
	
	// A common frame update
	void LateUpdate ()
	{
		
		// Don't do anything if target is not defined
		if (!target)
		return;

		// During the start-up window, only yDeg eases toward the target's x angle. The camera
		// transform is not written until the window closes.
		if(cameraStartingOn)
		{
			//USED FOR AN INITIAL SIMPLE POSITION CORRECTION AT THE APPLICATION STARTING (especially for the rotation X)
			float destAngle_x = target.eulerAngles.x;
			float angle_x = transform.eulerAngles.x + targetHeight*10;

			yDeg = Mathf.LerpAngle(angle_x, destAngle_x, rotationDampening * Time.deltaTime);
			
		}
		else
		{
		// While the cursor is outside the game window, the whole update returns, so the camera
		// keeps its last position and rotation.
		if(Input.mousePosition.x < 0 || Input.mousePosition.y < 0 || Input.mousePosition.x > Screen.width || Input.mousePosition.y > Screen.height)
		{
			return;
		}
		else
		{
		// If either mouse buttons are down, let them govern camera position
		
		if (Input.GetMouseButton(0) || Input.GetMouseButton(1))
		{
			if(webScreenMode)
			{
				// In web screen mode, input is ignored while StaticSwitches.hitWebScreen is set,
				// so dragging on the screen does not orbit the camera.
				if(!StaticSwitches.hitWebScreen)
				{
					// With xSpeed 200, one unit of the mouse axis turns the camera 200 * 0.02 = 4
					// degrees.
					if(allowMouseInputX)
						xDeg += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
					else
						RotateBehindTarget();
					if(allowMouseInputY)
						yDeg -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
					
					if(!lockToRearOfTarget)
						rotateBehind = false;
					else
						rotateBehind = true;
				}
			}
			else
			{
				if(allowMouseInputX)
					xDeg += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
				else
					RotateBehindTarget();
				if(allowMouseInputY)
					yDeg -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
				
				if(!lockToRearOfTarget)
					rotateBehind = false;
				else
					rotateBehind = true;
			}
		}
		
		// otherwise, ease behind the target if any of the directional keys are pressed
		else
		if(Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0 || rotateBehind)
		RotateBehindTarget();
		
		// Stop from going overhead and beneath
		yDeg = ClampAngle(yDeg, yMinLimit, yMaxLimit);
		// Stop from rotating indefinitly
		xDeg = ClampAngle(xDeg, xMinLimit, xMaxLimit);
		
		// rotation of the landscape's back
		float destAngle_z = target.eulerAngles.z;
		float angle_z = transform.eulerAngles.z;
		zDeg = Mathf.LerpAngle(angle_z, destAngle_z, landscapeBackStiffness * Time.deltaTime);
		
		// Calculate the rotation of the camera and the distance that we want it from the target
		Quaternion rotation = Quaternion.Euler(yDeg, xDeg, zDeg);
		
		//by web controller or lcd screen
		if(webScreenMode)
		{
			if(!StaticSwitches.hitWebScreen)
			{
				// The step is proportional to the current distance, so zoom feels the same near
				// and far. For example, 9 - 0.1 scroll * 0.02 s * 40 * 9 = 8.28.
				desiredDistance -= Input.GetAxis("Mouse ScrollWheel") * Time.deltaTime * zoomRate * Mathf.Abs(desiredDistance);
				desiredDistance = Mathf.Clamp(desiredDistance, minDistance, maxDistance);
				correctedDistance = desiredDistance;
			}
		}
		else
		{
			desiredDistance -= Input.GetAxis("Mouse ScrollWheel") * Time.deltaTime * zoomRate * Mathf.Abs(desiredDistance);
			desiredDistance = Mathf.Clamp(desiredDistance, minDistance, maxDistance);
			correctedDistance = desiredDistance;
		}

		// Calculate the desired Position
		Vector3 vTargetOffset; //le vector3 "vTargetOffset" est une correction de position du point pivot vertical du cadrage par rapport au target
		
		vTargetOffset = new Vector3(0,-targetHeight,0);
		// vTargetOffset is subtracted, so the pivot sits targetHeight above the target and the
		// camera looks along the rotation's forward axis.
		Vector3 position = target.position - (rotation * Vector3.forward * desiredDistance + vTargetOffset);
			
		// Check for collision using the true target's desired registration point as set by user using height 
		if (autoZoom)
		{
			RaycastHit collisionHit;
			Vector3 trueTargetPosition = new Vector3(target.position.x, target.position.y + targetHeight, target.position.z);
			
			// If there was a collision, correct the camera position and calculate the corrected distance; the ray is casted from the target and back
			bool isCorrected = false;
			if (Physics.Linecast(trueTargetPosition, position, out collisionHit, collisionLayers.value))
			{
				// Subtracting offsetFromWall keeps the camera just in front of the hit surface
				// instead of inside it.
				correctedDistance = Vector3.Distance(trueTargetPosition, collisionHit.point) - offsetFromWall; //le 2eme parametre "Vector3" appelle le point de collision ( à donner pour que ce soit correct) 
				isCorrected = true;
			}
			
			// For smoothing, lerp distance only if either distance wasn't corrected, or correctedDistance is more than currentDistance
			currentDistance = !isCorrected || correctedDistance > currentDistance ? Mathf.Lerp(currentDistance, correctedDistance, Time.deltaTime * zoomDampening) : correctedDistance;
			
			currentDistance = Mathf.Clamp(currentDistance, minDistance, maxDistance);
			position = target.position - (rotation * Vector3.forward * currentDistance + vTargetOffset);
		}
	
		
		// Update the camera's position and rotation
		transform.rotation = rotation;
		transform.position = position;
		}
		}
	}
	

		
	void RotateBehindTarget()
	{

		float targetRotationAngle = target.eulerAngles.y;
		float currentRotationAngle = transform.eulerAngles.y;
		// Eases the yaw toward the target's yaw. The rotateBehind flag clears only on exact
		// equality and only when the camera is not locked to the rear.
		xDeg = Mathf.LerpAngle(currentRotationAngle, targetRotationAngle, rotationDampening * Time.deltaTime);
		
		// Stop rotating when closely behind target
		if (targetRotationAngle == currentRotationAngle)
		{
			if(!lockToRearOfTarget)
				rotateBehind = false;
		}
		else
			rotateBehind = true;
	}
	
	/// <summary>
	/// Wraps the angle by 360 at most once, then clamps it. For example, 370 becomes 10, and -370
	/// becomes -10.
	/// </summary>
	static float ClampAngle (float angle, float min, float max)
	{
		if (angle < -360)
		angle += 360;
		if (angle > 360)
		angle -= 360;
		
		return Mathf.Clamp(angle, min, max);
	}

}
