namespace Conditions
{
	/// <summary>
	/// An option row for the setting held in varName; rows alternate their shading by evenCell.
	/// </summary>
	public class OptionMenuItem : MenuItem
	{
		public string varName;
		public ShopOffer offer;
		public bool evenCell;

		public OptionMenuItem(string varName, string id, ShopOffer offer, bool evenCell) : base(id)
		{
			this.varName = varName;
			this.offer = offer;
			this.evenCell = evenCell;
		}
	}
}
