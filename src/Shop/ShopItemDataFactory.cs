namespace Shop
{
	/// <summary>
	/// A shop item data class for items which can be directly bought, but consumes the item in game currency amount rather than a I-AP.
	/// </summary>
	public class BuyableShopItemSuggestion : ShopItemSuggestion{

		public BuyableShopItemSuggestion(BuyableShopItem shopItem, global::g.ProgressTarget[] availabilityConditions) : base(shopItem, availabilityConditions)
		{
		}

		/// <summary>
		/// Null if the wrapped item is not a BuyableShopItem. The constructor only accepts that
		/// type.
		/// </summary>
		public BuyableShopItem buyableShopItem{
			get{
				return shopItem as BuyableShopItem;
			}
		}

		protected override bool _IsAvailable (){

			// Unavailable when the item has no price (-1) or costs more than the current coin
			// balance. The progress conditions are checked only after this passes.
			if(buyableShopItem.GetPrice() == -1 || buyableShopItem.GetPrice() > Singleton<VarManager>.Instance.GetVar<int>(Constants.COIN_COUNT)){
				return false;
			}

			return base._IsAvailable ();
		}
	}

	/// <summary>
	/// A shop data class for a shop item to buy through an in-app-purchase.
	/// </summary>
	public class InAppPurchaseSuggestion : ShopItemSuggestion{

		public InAppPurchaseSuggestion( global::g.InAppPurchaseItem shopItem, global::g.ProgressTarget[] availabilityConditions) : base(shopItem, availabilityConditions)
		{
		}

		public global::g.InAppPurchaseItem inAppPurchase{
			get{
				return shopItem as global::g.InAppPurchaseItem;
			}
		}

		protected override bool _IsAvailable (){

			// Stays unavailable until the store data has loaded and a formatted price exists, so
			// no offer is shown without a price.
			if(!inAppPurchase.isAvailable || !Singleton<InAppPurchaseManager>.Instance.dataLoaded || string.IsNullOrEmpty(inAppPurchase.formattedPrice)){
				return false;
			}

			return base._IsAvailable ();
		}
	}

	/// <summary>
	/// Has no conditions and is always available. SuggestionManager still never opens a popup for
	/// this type.
	/// </summary>
	public class AlwaysAvailableSuggestion : Suggestion{

		public AlwaysAvailableSuggestion( string id) : base(id, null)
		{
		}

		protected override bool _IsAvailable (){
			return true;
		}
	}

	/// <summary>
	/// A shop item suggestion data wrapper class for all basic types of shop items - shop skins, boosters and i-app packs.
	/// </summary>
	public class ShopItemSuggestion : Suggestion{
		/// <summary>
		/// The local shop item data.
		/// </summary>
		private ShopItem localShopItem;
		
		/// <summary>
		/// The suggestion id is the item's var name, and it prefixes every localized key and the
		/// image name.
		/// </summary>
		public ShopItemSuggestion(ShopItem shopItem, global::g.ProgressTarget[] availabilityConditions) : base(shopItem.varName, availabilityConditions){
			localShopItem = shopItem;
		}

		public ShopItem shopItem{
			get{
				return localShopItem;
			}
		}
		
		public string buyButtonText{
			get{
				return _GetBuyButtonText();
			}
		}
		
		public string boughtText{
			get{
				return _GetBoughtText();
			}
		}
		
		protected virtual string _GetBuyButtonText(){
			return Singleton<LanguageManager>.Instance.GetById(Constants.BUTTON_LABEL_BUY_NOW);
		}
		
		protected virtual string _GetBoughtText(){
			return Singleton<LanguageManager>.Instance.GetById(Constants.BUTTON_LABEL_ALREADY_SHOT);
		}
	}

	/// <summary>
	/// A suggestion data class which refers to the localized entries.
	/// </summary>
	public class Suggestion{
	
		public const string _NAME = "_SUGGESTION_NAME";
		public const string _TITLE = "_SUGGESTION_TITLE";
		public const string _DESCRIPTION = "_SUGGESTION_DESCRIPTION";
		public const string _RESOURCE_NAME = "_SUGGESTION_RESOURCE_NAME";
		
		/// <summary>
		/// The local suggestion identifier.
		/// </summary>
		private string suggestionId;
		/// <summary>
		/// A collection of conditions which have to be fullfilled before the suggestion is shown to the player.
		/// </summary>
		private global::g.ProgressTarget[] availabilityConditions;

		/// <summary>
		/// Initializes a new instance of the <see cref="Suggestion"/> class.
		/// </summary>
		/// <param name="id">The suggestion identifier.</param>
		public Suggestion(string id, global::g.ProgressTarget[] availabilityConditions){
			suggestionId = id;
			this.availabilityConditions = availabilityConditions;
		}

		/// <summary>
		/// Gets the suggestion identifier.
		/// </summary>
		/// <value>The suggestion identifier.</value>
		public string id{
			get{
				return suggestionId;
			}
		}

		/// <summary>
		/// Gets the suggestion name.
		/// </summary>
		/// <value>The suggestion name.</value>
		public string name{
			get{
				// The key is the id plus a suffix. For example, id "X" looks up
				// "X_SUGGESTION_NAME".
				return _GetLocalizedLabel(_GetId() + _NAME);
			}
		}

		/// <summary>
		/// Gets the suggestion title.
		/// </summary>
		/// <value>The suggestion title.</value>
		public string title{
			get{
				return _GetLocalizedLabel(_GetId() + _TITLE);
			}
		}

		/// <summary>
		/// Gets the suggestion description.
		/// </summary>
		/// <value>The suggestion description.</value>
		public string description{
			get{
				return _GetLocalizedLabel(_GetId() + _DESCRIPTION);
			}
		}

		/// <summary>
		/// Gets the resource name of the suggestion image file.
		/// </summary>
		/// <value>The image of the suggestion.</value>
		public string imageResourceName{
			get{
				// Not localized. The composed name is returned even if no such resource exists.
				return _GetId() + _RESOURCE_NAME;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="Suggestion"/> is available.
		/// </summary>
		/// <value><c>true</c> if available; otherwise, <c>false</c>.</value>
		public bool available{
			get{
				return _IsAvailable();
			}
		}

		/// <summary>
		/// Gets the localized label for the given localized label id.
		/// </summary>
		/// <returns>The localized label.</returns>
		/// <param name="id">The localized label of the suggestion type</param>
		string _GetLocalizedLabel(string id){
			// Returns null rather than a fallback text when the key is missing, so callers must
			// handle null labels.
			if(Singleton<LanguageManager>.Instance.HasId(id)){
				return Singleton<LanguageManager>.Instance.GetById(id);
			}
			return null;
		}
		
		/// <summary>
		/// Checks if the shop item is non-buyable and displayed for free.
		/// All required conditions for the shop item must be fullfilled.
		/// </summary>
		/// <returns><c>true</c>, if available is, <c>false</c> otherwise.</returns>
		protected virtual bool _IsAvailable (){

			// Null or empty conditions mean available. Otherwise every condition must be
			// completed.
			if(availabilityConditions != null){
				foreach(var condition in availabilityConditions){
					if(!condition.isCompleted){
						return false;
					}
				}
			}
			return true;
		}
		
		/// <summary>
		/// Virtual so subclasses can change the key prefix without changing id.
		/// </summary>
		protected virtual string _GetId ()
		{
			return suggestionId;
		}
	}
}
