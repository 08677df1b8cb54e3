using System.Collections.Generic;
using App.Definitions;
using Authentication;
using Strings;

namespace GameData
{
	/// <summary>
	/// A wand the wizard can buy and equip. Equipping writes its varName into the staff selection
	/// var; while it is the selected one, StaffManager holds selectionVarName at selectedValue, and
	/// sets unselectedValue back when another is chosen (as HouseManager does for houses). It stays
	/// locked until every unlock target is completed.
	/// </summary>
	public class StaffData : SelectableShopItem
	{
		private string _selectionVarName;
		private object _selectedValue;
		private object _unselectedValue;
		private LevelResult _unlockGroup;

		// CharacterStaff re-reads the selected staff on StaffChangedEvent, and a var's change is sent
		// as an event named after the var, so the selection is kept in a var of that name.
		public StaffData(string varName, int price, string selectionVarName, object selectedValue, object unselectedValue, List<ProgressTarget> unlockTargets, bool isInAppPurchase)
			: this(varName, price, StringTable.StaffChangedEvent(), selectionVarName, selectedValue, unselectedValue, unlockTargets, isInAppPurchase)
		{
		}

		protected StaffData(string varName, int price, string groupVarName, string selectionVarName, object selectedValue, object unselectedValue, List<ProgressTarget> unlockTargets, bool isInAppPurchase)
			: base(varName, price, groupVarName, MenuNames.SELECTABLE_SHOP_ITEM, isInAppPurchase)
		{
			_selectionVarName = selectionVarName;
			_selectedValue = selectedValue;
			_unselectedValue = unselectedValue;
			if (unlockTargets != null)
			{
				_unlockGroup = new LevelResult(varName, true);
				foreach (ProgressTarget target in unlockTargets)
				{
					_unlockGroup.AddTarget(target);
				}
			}
		}

		public string selectionVarName
		{
			get { return _selectionVarName; }
		}

		public object selectedValue
		{
			get { return _selectedValue; }
		}

		public object unselectedValue
		{
			get { return _unselectedValue; }
		}

		public override bool locked
		{
			get { return _unlockGroup != null && !_unlockGroup.isCompleted; }
		}
	}
}
