namespace Shop
{
	public class OutfitData : WardrobeItem
	{
		/// <summary>
		/// Records its selection under WardrobeVars.currOutfitVar; HatData and MaskData differ only in
		/// that key.
		/// </summary>
		public OutfitData (string varName, int price, global::Authentication.LevelResult achievement = null, global::Authentication.LevelResult loadedIndicator = null, bool previewEnabled = false) : base (varName, WardrobeVars.currOutfitVar, price, achievement, loadedIndicator, previewEnabled)
		{
		}
	}
	
	public class HatData : WardrobeItem
	{
		public HatData (string varName, int price, global::Authentication.LevelResult achievement = null, global::Authentication.LevelResult loadedIndicator = null, bool previewEnabled = false) : base (varName, WardrobeVars.currHatVar, price, achievement, loadedIndicator, previewEnabled)
		{
		}
	}
	
	public class MaskData : WardrobeItem
	{
		/// <summary>
		/// Controls whether the mask should be drawn in front of the hat.
		/// </summary>
		public bool inFrontOfHat = false;
	
		/// <summary>
		/// Here infront defaults to true, unlike the field, so masks built without it draw in front
		/// of the hat.
		/// </summary>
		public MaskData (string varName, int price, bool infront = true, global::Authentication.LevelResult achievement = null, global::Authentication.LevelResult loadedIndicator = null, bool previewEnabled = false) : base(varName, WardrobeVars.currMaskVar, price, achievement, loadedIndicator, previewEnabled)
		{
			inFrontOfHat = infront;
		}
	}
	
	/// <summary>
	/// Shared base for outfits, hats and masks. currentVar is the VarManager key that records which
	/// item of this kind is selected.
	/// </summary>
	public class WardrobeItem : SelectableShopItem
	{
		/// <summary>
		/// Achievement that unlocks this wardrobe item. Default is null which means no achievement needed to unlock this item.
		/// </summary>
		private global::Authentication.LevelResult _achievement = null;
		private global::Authentication.LevelResult _loadedIndicator = null;
		
		public WardrobeItem (string varName, string currentVar, int price, global::Authentication.LevelResult achievement = null, global::Authentication.LevelResult loadedIndicator = null, bool previewEnabled = false) : base (varName, price, currentVar, WardrobeVars.wardrobeLoadedIndicator, previewEnabled)
		{
			_achievement = achievement;
			_loadedIndicator = loadedIndicator;
		}
		/// <summary>
		/// With no achievement the item is always active; otherwise it becomes active once the
		/// achievement completes.
		/// </summary>
		public override bool isActive { 
			get {
				if(_achievement == null)
					return true;
				return _achievement.isCompleted;
			}
		}
		/// <summary>
		/// The item stays locked until the loaded indicator completes. Items without one are never
		/// locked.
		/// </summary>
		public override bool locked { 
			get {
				if(_loadedIndicator == null)
					return false;
				return !(_loadedIndicator.isCompleted);
			}
		}
		public override string itemDescription {
			get {
				if(locked)
					return Singleton<LanguageManager>.Instance.GetById(varName + WardrobeVars.lockedDescriptionSuffix);
				return base.itemDescription;
			}
		}
	}
}
