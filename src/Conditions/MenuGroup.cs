using System.Collections.Generic;

namespace Conditions
{
	/// <summary>
	/// A named list of menu items. backgroundHeight is applied to the menu's background when
	/// positive.
	/// </summary>
	public class MenuGroup
	{
		public string menuName;
		public int backgroundHeight;
		public List<MenuItem> menuItems = new List<MenuItem>();

		public MenuGroup(string menuName, int backgroundHeight = -1)
		{
			this.menuName = menuName;
			this.backgroundHeight = backgroundHeight;
		}

		public void AddMenuItem(MenuItem item)
		{
			menuItems.Add(item);
		}
	}
}
