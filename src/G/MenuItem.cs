namespace G
{
	/// <summary>
	/// One entry of a menu group. id names the entry's template: the resource a menu loads to show
	/// it.
	/// </summary>
	public class MenuItem
	{
		public string id;

		public MenuItem(string id)
		{
			this.id = id;
		}
	}
}
