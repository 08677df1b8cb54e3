namespace Conditions
{
	/// <summary>
	/// An entry acting on one world, named by worldName.
	/// </summary>
	public class ActionMenuItem : MenuItem
	{
		public string worldName;

		public ActionMenuItem(string worldName, string id) : base(id)
		{
			this.worldName = worldName;
		}
	}
}
