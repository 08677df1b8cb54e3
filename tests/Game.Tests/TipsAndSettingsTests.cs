/*
 * Tests suggestions, hints, the rating prompt and the settings buttons. Suggestions must each be
 * shown once. A hint runs its confirm callback once and then closes. A decline of the rating
 * prompt must last across a restart. The quality buttons set the quality var, and the support
 * button opens its page. Scene and prefab parts are built by hand, and private HintManager fields
 * are filled by reflection.
 */
using System.Linq;
using System.Reflection;
using App.Definitions;
using Shop;
using Strings;
using UnityEngine;
using Xunit;

// Tips and hints, the rating prompt, settings.
public class TipsAndSettingsTests
{
	[Fact]
	public void EachTipIsShownOnceThenNoMore()
	{
		TestGame.Start();
		PopupManager.Instance.RegisterPopup(Constants.POPUP_SUGGESTION, Constants.POPUP_SUGGESTION, false);
		GameObject prefab = Resources.Load<GameObject>(Constants.POPUP_SUGGESTION);
		SuggestionPopup popup = prefab.AddComponent<SuggestionPopup>();
		popup.titleLabel = prefab.transform.Find("Title").gameObject.AddComponent<UILabel>();
		popup.descriptionLabel = prefab.transform.Find("Description").gameObject.AddComponent<UILabel>();

		// Asks for suggestions until none is left, running a frame after each. No popup is closed,
		// so every one shown stays open and is counted: 11, all with different ids.
		while (SuggestionManager.Instance.ShowRandomSuggestion())
			StandIn.Step();
		string[] shown = Object.FindObjectsOfType<SuggestionPopup>().Select(p => p.suggestion.id).ToArray();
		Assert.Equal(11, shown.Length);
		Assert.Equal(11, shown.Distinct().Count());
		Assert.Contains(StringTable.qH(), shown);
		Assert.Equal(11, PopupManager.Instance.openPopupCount);
	}

	[Fact]
	public void AHintRunsItsConfirmOnceThenCloses()
	{
		TestGame.Start();
		GameObject gui = new GameObject("HintGUI");
		GameObject message = new GameObject("HintMessage");
		message.AddComponent<UILabel>();
		message.transform.parent = gui.transform;
		gui.SetActive(false);
		HintManager hints = new GameObject("HintManager").AddComponent<HintManager>();
		// HintManager's GUI, message and button fields are non-public, so reflection sets them
		// before the frame that starts the manager. Each of the four objects gets a UIButton.
		foreach ((string field, GameObject value) in new[] { ("hintGUI", gui), ("hintMessage", message), ("hintSureButton", new GameObject("HintSure")), ("hintCancelButton", new GameObject("HintCancel")) }) {
			value.AddComponent<UIButton>();
			typeof(HintManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(hints, value);
		}
		StandIn.Step();
		int confirmed = 0;

		HintManager.Instance.StartHint(LanguageText.SureQuitRoom, new EventDelegate(() => confirmed++));
		Assert.True(gui.activeSelf);
		Assert.Equal(LanguageText.SureQuitRoom, message.GetComponent<UILabel>().text);
		StandIn.Click("HintSure");
		Assert.Equal(1, confirmed);
		Assert.False(gui.activeSelf);

		// This hint has no callback, and confirming it leaves the count at 1. The callback from
		// the first hint is not run again.
		HintManager.Instance.StartHint(LanguageText.SureQuitRoom);
		StandIn.Click("HintSure");
		Assert.Equal(1, confirmed);
		Assert.False(gui.activeSelf);
	}

	[Fact]
	public void TheRatingPromptShowsPastTheGateAndADeclineIsKept()
	{
		string data = TestGame.NewDataFolder();
		TestGame.Start(data);
		// The count of prompts already asked marks where this test's own prompt will appear in the
		// log.
		int asked = EtceteraAndroid.Asked.Count;
		VarManager.Instance.SetVar(StringTable.varRatingGate(), 5);
		Assert.True(RatingsManager.Instance.CheckForRating("Rate", "Please", 100));
		Assert.Equal("askForReviewNow(Rate, Please)", EtceteraAndroid.Asked[asked]);

		GameObject plugin = new GameObject("EtceteraAndroidManager");
		plugin.AddComponent<EtceteraAndroidManager>();
		// SendMessage calls the plugin manager's handlers by name. Remind-me-later leaves the
		// rated-or-declined var false, while don't-ask-again sets it. The restart on the same
		// folder shows that the setting was saved.
		plugin.SendMessage("askForReviewRemindMeLater", "");
		Assert.False(VarManager.Instance.GetVar<bool>(StringTable.varIsRatedOrAlwaysDeclined()));
		plugin.SendMessage("askForReviewDontAskAgain", "");
		Assert.True(VarManager.Instance.GetVar<bool>(StringTable.varIsRatedOrAlwaysDeclined()));

		TestGame.Start(data);
		Assert.True(VarManager.Instance.GetVar<bool>(StringTable.varIsRatedOrAlwaysDeclined()));
	}

	[Fact]
	public void QualityButtonsSetTheQualityVarAndTheSupportButtonAsksForItsPage()
	{
		TestGame.Start();
		GameObject item = new GameObject("QualityItem");
		foreach (string name in new[] { Constants.NAME_HIGH_QUALITY, Constants.NAME_LOW_QUALITY }) {
			GameObject button = new GameObject(name);
			button.transform.parent = item.transform;
			button.AddComponent<BoxCollider>();
			button.AddComponent<UIButton>();
		}
		item.AddComponent<QualityShopItemRenderer>().Init(new ShopItem(MenuNames.QUALITY, MenuNames.QUALITY));
		StandIn.Step();
		// A click on the quality already in force reports no response. The other button switches
		// the quality and sets the quality var: true for low and false for high.
		Assert.False(StandIn.Click(Constants.NAME_HIGH_QUALITY));
		Assert.True(StandIn.Click(Constants.NAME_LOW_QUALITY));
		Assert.True(VarManager.Instance.GetVar<bool>(Constants.MAIN_QUALITY_VAR));
		Assert.False(StandIn.Click(Constants.NAME_LOW_QUALITY));
		Assert.True(StandIn.Click(Constants.NAME_HIGH_QUALITY));
		Assert.False(VarManager.Instance.GetVar<bool>(Constants.MAIN_QUALITY_VAR));

		SocialMediaSupportButton support = new GameObject("Support").AddComponent<SocialMediaSupportButton>();
		support.url = "http://support.example/";
		support.varPicker.selected = "SUPPORT_CLICKED";
		// Clicking the support button opens its url, as recorded in Application.OpenedUrls, and
		// sets the var named by its var picker to true.
		StandIn.Click("Support");
		Assert.Equal(support.url, Application.OpenedUrls.Last());
		Assert.True(VarManager.Instance.GetVar<bool>("SUPPORT_CLICKED"));
	}
}
