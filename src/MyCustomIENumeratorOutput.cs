using UnityEngine;

//holds the result of a coroutine so the caller can read it once it is done
public class MyCustomIENumeratorOutput
{
	private object output;
	private bool isDone;
	private bool failed;

	/// <summary>
	/// Any value, including null, marks the result done.
	/// </summary>
	public void SetOutput(object obj)
	{
		output = obj;
		isDone = true;
	}

	public object GetOutput()
	{
		if(!IsDone())
		{
			Debug.LogError("MyCustomIENumeratorOutput: GetOuput but is not done yet!");
		}
		return output;
	}

	public bool IsDone()
	{
		return isDone;
	}

	/// <summary>
	/// This does not set isDone, so callers waiting on IsDone still need SetOutput.
	/// </summary>
	public void SetFailed()
	{
		failed = true;
	}

	public bool Failed()
	{
		return failed;
	}
}
