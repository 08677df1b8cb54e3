using G;

/// <summary>
/// Menu events; the data is the menu's name.
/// </summary>
public class MenuEvent : EventData
{
	public const string MENU_OPENED = "MENU_OPENED";
	public const string SHARE_REQUEST = "SHARE_REQUEST";
	public const string SHARE_TOWER = "SHARE_TOWER";

	public MenuEvent(string type, object data = null) : base(type, data)
	{
	}
}
