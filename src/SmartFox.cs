using SmartFoxClientAPI;

/// <summary>
/// The shared server connection, set once the larger program has logged in.
/// </summary>
public class SmartFox
{
	private static SmartFoxClient smartFox;

	public static SmartFoxClient Connection
	{
		get { return smartFox; }
		set { smartFox = value; }
	}

	public static bool IsInitialized()
	{
		return smartFox != null;
	}
}
