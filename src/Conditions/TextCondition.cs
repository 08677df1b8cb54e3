namespace Conditions
{
	/// <summary>
	/// A line of text only; nothing completes it.
	/// </summary>
	public class TextCondition : ProgressTarget
	{
		public string text;

		public TextCondition(string text) : base(null)
		{
			this.text = text;
		}
	}
}
