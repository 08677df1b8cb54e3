namespace Conditions
{
	/// <summary>
	/// An entry showing a line of text.
	/// </summary>
	public class TextMenuItem : MenuItem
	{
		public string text;

		public TextMenuItem(string text, string id) : base(id)
		{
			this.text = text;
		}
	}
}
