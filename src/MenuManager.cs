using System.Collections.Generic;
using Conditions;

/// <summary>
/// Holds the menu groups the startup tasks build, by name; a group added under a name already
/// held replaces the one before.
/// </summary>
public class MenuManager : Singleton<MenuManager>
{
	private Dictionary<string, MenuGroup> _menuGroups = new Dictionary<string, MenuGroup>();

	public IEnumerable<MenuGroup> menuGroups
	{
		get { return _menuGroups.Values; }
	}

	public void AddMenuGroup(MenuGroup menuGroup)
	{
		_menuGroups[menuGroup.menuName] = menuGroup;
	}

	public MenuGroup GetMenuByName(string menuName)
	{
		MenuGroup menuGroup;
		_menuGroups.TryGetValue(menuName, out menuGroup);
		return menuGroup;
	}
}
