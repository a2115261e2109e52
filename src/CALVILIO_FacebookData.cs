/// <summary>
/// Holds a user ID, name and total score, all set by the constructor.
/// </summary>
public class CALVILIO_FacebookData
{
	public string userID;
	public string UserName;
	public long nUserTotScore;
	
	public CALVILIO_FacebookData(string Name, long TotScore, string uID)
	{
		UserName = Name;
		nUserTotScore=TotScore;
		userID=uID;
	}
}
