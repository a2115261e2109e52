/// <summary>
/// Holds a user ID, message text, a display message and a checkbox flag.
/// </summary>
public class MailBoxAskSendInfo
{
	public string userID;

	public string msg;

	public string Draw_msg;

	public bool bCheckbox;

	public MailBoxAskSendInfo()
	{
		userID = null;
		msg = null;
		Draw_msg = null;
		bCheckbox = false;
	}
}
