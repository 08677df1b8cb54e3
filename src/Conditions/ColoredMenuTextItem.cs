using UnityEngine;

namespace Conditions
{
	/// <summary>
	/// A text entry drawn in its own colour.
	/// </summary>
	public class ColoredMenuTextItem : TextMenuItem
	{
		public Color color;

		public ColoredMenuTextItem(string text, Color color, string id) : base(text, id)
		{
			this.color = color;
		}
	}
}
