/// <summary>
/// One entry of DB_Centralize's list of players.
/// </summary>
public class Player
{
	public string username;
	public string sfs_ID;
	public string room_ID;
}
