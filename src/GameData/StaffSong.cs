namespace GameData
{
	/// <summary>
	/// A song bought and chosen in the staff menu. Songs are chosen apart from wands, in their own
	/// selection var, and carry no unlock targets.
	/// </summary>
	public class StaffSong : StaffData
	{
		private const string SELECTED_SONG = "SELECTED_SONG";

		public StaffSong(string varName, int price, string selectionVarName, object selectedValue, object unselectedValue)
			: base(varName, price, SELECTED_SONG, selectionVarName, selectedValue, unselectedValue, null, false)
		{
		}
	}
}
