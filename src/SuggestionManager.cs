using System.Collections.Generic;
using Shop;
using UnityEngine;

public class SuggestionManager : Singleton<SuggestionManager>
{
	public const string TYPE_TIP = "TYPE_TIP";
	public const string TYPE_SALE = "TYPE_SALE";
	public const string TYPE_IAP = "TYPE_IAP";
	
	private Dictionary<string, SuggestionData> suggestionsMap;
	private List<string> shownSuggestionIds;

	private bool initialized;
	
	// Use this for initialization
	public void Initialize ()
	{
		// Safe to call repeatedly. Every public entry point calls it lazily.
		if(initialized)
			return;
		
		DontDestroyOnLoad(this);

		suggestionsMap = new Dictionary<string, SuggestionData>();
		shownSuggestionIds = new List<string>();
		initialized = true;
	}

	private void OnDestroy ()
	{
		if(!initialized)
			return;
	}
	
	/// <summary>
	/// Adds the tip suggestion.
	/// </summary>
	/// <param name="suggestion">Suggestion.</param>
	/// <param name="priority">Priority.</param>
	public void AddTip(Suggestion suggestion, float priority){
		
		AddSuggestion(suggestion, priority, TYPE_TIP);
	}
	
	/// <summary>
	/// Adds the sale suggestion.
	/// </summary>
	/// <param name="suggestion">Suggestion.</param>
	/// <param name="priority">Priority.</param>
	public void AddSale(BuyableShopItemSuggestion suggestion, float priority){
		
		AddSuggestion(suggestion, priority, TYPE_SALE);
	}
	
	/// <summary>
	/// Adds the I-AP suggestion.
	/// </summary>
	/// <param name="suggestion">Suggestion.</param>
	/// <param name="priority">Priority.</param>
	public void AddIAP(InAppPurchaseSuggestion suggestion, float priority){
		
		AddSuggestion(suggestion, priority, TYPE_IAP);
	}
	
	/// <summary>
	/// Adds a suggestion to the suggestions map.
	/// </summary>
	/// <param name="suggestion">Suggestion.</param>
	/// <param name="priority">Priority.</param>
	public void AddSuggestion(Suggestion suggestion, float priority, string type){
		
		if(!initialized)
		{
			Initialize ();
		}

		SuggestionData data = new SuggestionData();
		data.suggestion = suggestion;
		data.priority = priority;
		data.type = type;

		// Dictionary.Add throws on a duplicate id, so each suggestion id can be added only once.
		suggestionsMap.Add(suggestion.id, data);
	}
	
	/// <summary>
	/// Shows a new suggestion depending on the given priority.
	/// </summary>
	/// <returns><c>false</c>, if there is no new suggestion, <c>true</c> otherwise.</returns>
	public bool ShowRandomSuggestion(string type = ""){
		NELogger.Log(Constants.DEBUG_SHOW_RANDOM_SUGGESTION);
		
		if(!initialized)
		{
			Initialize ();
		}

		List<SuggestionData> newSuggestions = new List<SuggestionData>();
		
		float priority = 0f;
		
		// An empty type means all types. Suggestions already shown or unavailable are skipped.
		foreach(SuggestionData suggestionData in suggestionsMap.Values){
			
			if(string.IsNullOrEmpty(type) || suggestionData.type == type){
				if(!shownSuggestionIds.Contains(suggestionData.suggestion.id) && suggestionData.suggestion.available){
	
					// Keeps only the highest priority found. Starting at 0 means negative
					// priorities are never picked. For example, priorities 2, 5, 5 leave the two
					// 5s.
					if(suggestionData.priority >= priority){
					
						if(suggestionData.priority > priority){
							newSuggestions.Clear();
							priority = suggestionData.priority;
						}
						newSuggestions.Add(suggestionData);
					}
				}
			}
		}
		
		if(newSuggestions.Count > 0){
			// The upper bound of Random.Range with int arguments is exclusive, so every index can
			// be picked.
			return ShowSuggestionPopup(newSuggestions[ UnityEngine.Random.Range(0, newSuggestions.Count)].suggestion.id);
		}
		return false;
	}
	
	/// <summary>
	/// Shows a suggestion popup for the given identifier. If there is no suggestion, no popup is shown.
	/// </summary>
	/// <param name="suggestionId">Suggestion identifier - eg.SuggestionIds.SUGGESTION_06_MISSIONS.</param>
	public bool ShowSuggestion(string suggestionId){

		if(!initialized)
		{
			Initialize ();
		}

		// Ignores the shown list, so a suggestion can be shown again this way.
		if(suggestionsMap.ContainsKey(suggestionId)){
			if(suggestionsMap[suggestionId].suggestion.available){
				return ShowSuggestionPopup (suggestionId);
			}
		}
		return false;
	}
	
	private bool ShowSuggestionPopup(string suggestionId){
	
		if(suggestionsMap.ContainsKey(suggestionId)){
			
			// Always-available suggestions never open a popup and return false.
			if(!(suggestionsMap[suggestionId].suggestion is AlwaysAvailableSuggestion)){
				
				NELogger.Log(Constants.DEBUG_SHOW_SUGGESTION_FOR + suggestionId);
				GameObject suggestionPopupGO = Singleton<PopupManager>.Instance.openPopup(Constants.POPUP_SUGGESTION, false);
				// The popup prefab must carry a SuggestionPopup component.
				SuggestionPopup suggestionPopup = suggestionPopupGO.GetComponent<SuggestionPopup>();
				suggestionPopup.suggestion = suggestionsMap[suggestionId].suggestion;
				
				if(!shownSuggestionIds.Contains(suggestionId)){
					shownSuggestionIds.Add(suggestionId);
				}
				
				return true;
			}
		}
		return false;
	}

	private struct SuggestionData{
		public Suggestion suggestion;
		public float priority;
		public string type;
	}
}
