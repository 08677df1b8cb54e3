namespace Conditions
{
	/// <summary>
	/// A section header of a menu: its text and its template.
	/// </summary>
	public class MenuButtonItem : MenuItem
	{
		public string text;

		public MenuButtonItem(string text, string id) : base(id)
		{
			this.text = text;
		}
	}
}
