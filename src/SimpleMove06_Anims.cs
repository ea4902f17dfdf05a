/*
 * Thirteen methods, one per clip. Each looks up the object's Animation component on every call and
 * gives it a fixed clip name, so the clips on that component must carry these names. The class
 * keeps no state and has no per-frame code.
 */
using UnityEngine;

/// <summary>
/// The avatar's animations: each plays the clip of its name.
/// </summary>
public class SimpleMove06_Anims : MonoBehaviour
{
	public void Cercle()
	{
		GetComponent<Animation>().Play("Cercle");
	}

	public void Connect()
	{
		GetComponent<Animation>().Play("Connect");
	}

	public void Dance1()
	{
		GetComponent<Animation>().Play("Dance1");
	}

	public void Dance2()
	{
		GetComponent<Animation>().Play("Dance2");
	}

	public void Dance3()
	{
		GetComponent<Animation>().Play("Dance3");
	}

	public void DoubleFlip()
	{
		GetComponent<Animation>().Play("DoubleFlip");
	}

	public void Idle()
	{
		GetComponent<Animation>().Play("Idle");
	}

	public void Jump()
	{
		GetComponent<Animation>().Play("Jump");
	}

	public void Lotus()
	{
		GetComponent<Animation>().Play("Lotus");
	}

	public void Sleep()
	{
		GetComponent<Animation>().Play("Sleep");
	}

	public void Transat()
	{
		GetComponent<Animation>().Play("Transat");
	}

	public void Turn()
	{
		GetComponent<Animation>().Play("Turn");
	}

	public void Wave()
	{
		GetComponent<Animation>().Play("Wave");
	}
}
