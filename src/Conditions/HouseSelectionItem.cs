/*
 * Describes one house as a selectable shop item, adding the level it needs and an optional
 * variable that takes one value while the house is selected and another otherwise.
 */
namespace Conditions {

	public class HouseSelectionItem : SelectableShopItem {

		private string _selectionVarName;
		private object _selectedValue;
		private object _unselectedValue;
		private int _levelNeeded;

		/// <summary>
		/// Beyond varName and price, the base gets two fixed strings; an empty selectionVarName
		/// makes HouseManager skip the variable.
		/// </summary>
		public HouseSelectionItem(string varName, int price, int levelNeeded = 0, string selectionVarName = "", object selectedValue = null, object unselectedValue = null, bool unlocked = false)
			: base(varName, price, Strings.StringTable.Pi(), Strings.StringTable.aDz(), unlocked) {
			_levelNeeded = levelNeeded;
			_selectionVarName = selectionVarName;
			_selectedValue = selectedValue;
			_unselectedValue = unselectedValue;
		}

		public string selectionVarName {
			get { return _selectionVarName; }
		}

		public object selectedValue {
			get { return _selectedValue; }
		}

		public object unselectedValue {
			get { return _unselectedValue; }
		}

		public int levelNeeded {
			get { return _levelNeeded; }
		}
	}
}
