namespace ZENDANOR.SCIFI.MALE.CONSTANTS
{
	// the bone that carries the RSS helmet
	public enum HelmetPosition
	{
		CHEST,
		NECK,
		HEAD
	}
}
