namespace Conditions
{
	/// <summary>
	/// An option row with a hint under it.
	/// </summary>
	public class OptionMenuItemWithHint : OptionMenuItem
	{
		public string hint;

		public OptionMenuItemWithHint(string varName, string hint, string id, ShopOffer offer, bool evenCell) : base(varName, id, offer, evenCell)
		{
			this.hint = hint;
		}
	}
}
