/*
 * Exercises the game's online calls end to end. Each test gets a new instance: the constructor
 * starts three local servers, sends everything the game prints into _printed, starts the game and
 * points the game's report, ad and gift host names at those servers' ports. Dispose reverses this
 * in the opposite order. Tests build the needed dialogs by hand, click through StandIn, step
 * frames, and then check what the servers recorded, the saved game variables or the printed lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Definitions;
using GameData;
using Servers;
using Strings;
using UnityEngine;
using Xunit;

// Ad ping, leaderboards, nickname, gift code, agreement and reports: against the stand-in servers on 127.0.0.1.
public class OnlineServiceTests : IDisposable
{
	/// <summary>
	/// Each server is started with 0, and the constructor reads back its Port to route the matching
	/// host name to it.
	/// </summary>
	readonly BusinessServer _reports = BusinessServer.Start(0);
	readonly AdServer _ads = AdServer.Start(0);
	readonly GiftServer _gifts = GiftServer.Start(0);
	/// <summary>
	/// Lines printed during the test, in order; the leaderboard test looks for its "social:" lines
	/// here.
	/// </summary>
	readonly List<string> _printed = new List<string>();
	/// <summary>
	/// The last gift dialog built, kept so SubmitGiftCode can destroy it before building the next
	/// one.
	/// </summary>
	GiftExchangeDialog _gift;

	public OnlineServiceTests()
	{
		// Subscribing before TestGame.Start means lines printed during startup are captured as
		// well.
		StandIn.Output += _printed.Add;
		TestGame.Start();
		// Host mappings are set after Start, so only requests made afterwards reach the local
		// servers.
		StandIn.Hosts["report.example"] = "127.0.0.1:" + _reports.Port;
		StandIn.Hosts["ads.example:8094"] = "127.0.0.1:" + _ads.Port;
		StandIn.Hosts["gift.example"] = "127.0.0.1:" + _gifts.Port;
	}

	public void Dispose()
	{
		// Unsubscribing keeps later tests from writing into this instance's list, and clearing
		// Hosts keeps them from being routed to ports whose servers are stopped below.
		StandIn.Output -= _printed.Add;
		StandIn.Hosts.Clear();
		_reports.Stop();
		_ads.Stop();
		_gifts.Stop();
	}

	/// <summary>
	/// Event names in arrival order; tests compare whole arrays, so both order and count matter.
	/// </summary>
	string[] Reported()
	{
		return _reports.Reports.Select(r => r.Event).ToArray();
	}

	static void AcceptAgreement()
	{
		// The dialog is built with the background, button and label fields it uses, then agreed
		// to. One frame lets the resulting posts run, and the object is destroyed so a repeat call
		// finds only its own "AgreeButton".
		ProtocolAgreedDialog dialog = new GameObject("ProtocolAgreedDialog").AddComponent<ProtocolAgreedDialog>();
		dialog.bkgContainer = new GameObject("Background");
		dialog.submitButton = TestScene.Part<UIDialogButton>(dialog.gameObject, "AgreeButton");
		dialog.textLabel = TestScene.Part<UILabel>(dialog.gameObject, "Text");
		dialog.Open();
		StandIn.Click("AgreeButton");
		StandIn.Step();
		UnityEngine.Object.DestroyImmediate(dialog.gameObject);
	}

	[Fact]
	public void AcceptingTheAgreementPostsActivationCreateRoleAndLogin()
	{
		AcceptAgreement();
		// Exactly these three reports are expected, in this order.
		Assert.Equal(new[] { AnalyticsEventNames.Activation, AnalyticsEventNames.CreateRole, AnalyticsEventNames.Login }, Reported());
		Assert.True(VarManager.Instance.GetVar<bool>(AppKeyConstant.PROTOCOL_BACKGROUND_VISIBLE_KEY));
	}

	[Fact]
	public void CheatingReportIsPostedAtStartAndEveryFiveMinutes()
	{
		new GameObject("buzzButton").AddComponent<UIButton>();
		// The discard only reads Instance, which is enough to create the manager; one frame later
		// its first report has been posted.
		_ = CheatingManager.Instance;
		StandIn.Step();
		Assert.Equal(new[] { "cheating" }, Reported());
		// 300 seconds is five minutes, which gives exactly one more report.
		StandIn.RunFor(300);
		Assert.Equal(new[] { "cheating", "cheating" }, Reported());
	}

	[Fact]
	public void AdPingIsSentOnceAndRetriedAfterAFailure()
	{
		// The first ping fails, so the flag stays false. A retry within 61 seconds succeeds and
		// sets it. After that, accepting again sends nothing, so the count stays at 2.
		_ads.FailNext = 1;
		AcceptAgreement();
		Assert.Single(_ads.Pings);
		Assert.False(VarManager.Instance.GetVar<bool>(Definitions.AD_NUMBER_FINISH));
		StandIn.RunFor(61);
		Assert.Equal(2, _ads.Pings.Count);
		Assert.True(VarManager.Instance.GetVar<bool>(Definitions.AD_NUMBER_FINISH));
		StandIn.RunFor(61);
		AcceptAgreement();
		Assert.Equal(2, _ads.Pings.Count);
	}

	void SubmitGiftCode(string code)
	{
		// Every dialog uses the same child names, so the old one must be gone before
		// "SubmitButton" is clicked.
		if (_gift != null)
			UnityEngine.Object.DestroyImmediate(_gift.gameObject);
		_gift = new GameObject("GiftExchangeDialog").AddComponent<GiftExchangeDialog>();
		_gift.closeBtn = TestScene.Part<UIDialogButton>(_gift.gameObject, "CloseButton");
		_gift.submitBtn = TestScene.Part<UIDialogButton>(_gift.gameObject, "SubmitButton");
		_gift.codeInput = TestScene.Part<UIInput>(_gift.gameObject, "CodeInput");
		_gift.bonusContainer = new GameObject("Bonus");
		// GetField with no binding flags finds public instance fields only, so each of these
		// labels must be a public field of the dialog.
		foreach (string label in new[] { "msg1Label", "msg2Label", "coinLabel", "diamondLabel", "bashLabel", "scoreLabel", "energyLabel" })
			typeof(GiftExchangeDialog).GetField(label).SetValue(_gift, TestScene.Part<UILabel>(_gift.gameObject, label));
		_gift.Open();
		// The code is typed after Open because Open returns the dialog to its input state, as the
		// next test shows.
		_gift.codeInput.value = code;
		StandIn.Click("SubmitButton");
		StandIn.Step();
	}

	static int Var(string name)
	{
		return VarManager.Instance.GetVar<int>(name);
	}

	[Fact]
	public void GiftCodeRewardIsAddedToTheVariablesAndShown()
	{
		SubmitGiftCode("GIFT0003");
		// Each lands where it is spent: the shop's coins, the continue's diamonds, the items' owned counts.
		Assert.Equal(new[] { 1000, 10, 3, 2, 2 }, new[] { Var(StringTable.varCoins()), Var(AppKeyConstant.VAR_KEY_USER_HASDIAMOND), Var(VarName.PROPS_DASH), Var(VarName.PROPS_SCORE), Var(VarName.PROPS_MORE_LIFE) });
		Assert.Equal("1000", _gift.coinLabel.text);
		Assert.True(_gift.bonusContainer.activeSelf);
		Assert.False(_gift.codeInput.gameObject.activeSelf);
		// Opened again, the dialog is back at its input.
		_gift.Close();
		_gift.Open();
		Assert.True(_gift.codeInput.gameObject.activeSelf && _gift.submitBtn.gameObject.activeSelf);
		Assert.False(_gift.bonusContainer.activeSelf);
	}

	[Fact]
	public void UsedShortOrEmptyGiftCodeGivesNothing()
	{
		// Only this first submission pays. The server then sees just two requests, this one and
		// the reused code, so the short and the empty code are refused before any request is sent.
		SubmitGiftCode("GIFT0001");
		// Each refusal then stops at its tip: nothing registers AppKeyConstant.PREFAB_GRADIENT_NUMBER.
		foreach (string code in new[] { "GIFT0001", "GIFT1", "" })
		{
			SubmitGiftCode(code);
			Assert.False(_gift.bonusContainer.activeSelf);
		}
		Assert.Equal(500, Var(StringTable.varCoins()));
		Assert.Equal(2, _gifts.Requests.Count);
	}

	[Fact]
	public void NewBestHeightIsReportedToItsWorldLeaderboard()
	{
		// Nothing in the game sets this variable (its name is hidden); the report waits on its change.
		VarManager.Instance.SetVar(StringTable.StringAt603() + StringTable.StringAt619(), 42f);
		// The board id is the world's name followed by the settings' base id.
		string board = StringTable.StringAt603() + SettingsManager.Instance.worldHeightLeaderboardBaseId;
		Assert.Contains("social: load scores of " + board + ": signed out", _printed);
		Assert.Contains("social: report score 42 to " + board + ": signed out", _printed);
	}

	[Fact]
	public void TheWorldBestTitleReadsTheLocalBestWhileSignedOut()
	{
		// A world's score board as the world menu held it: its title and best score labels.
		GameObject board = new GameObject("ScoreBoard");
		UILabel title = TestScene.Part<UILabel>(board, "World Best Text");
		title.gameObject.AddComponent<UILanguageLabel>();
		TestScene.Part<UILabel>(board, "Best Score").gameObject.AddComponent<UIVarOutput>();
		board.AddComponent<WorldScoreBoard>().world = WorldManager.Instance.GetWorldByName(StringTable.StringAt603());
		// One frame lets the new components initialise and fill the title.
		StandIn.Step();
		Assert.Equal(Constants.kWorldLocalBestTextWrapperVarName, title.text);
	}

	[Fact]
	public void NicknameIsKeptSentToThePlatformAndShownWithoutAnId()
	{
		// The nickname is set two frames before the button exists; clicking the button must leave
		// it unchanged.
		SettingsManager.Instance.nickname = "Tester";
		StandIn.Step(2);
		new GameObject("RalmeTorButton").AddComponent<RalmeTorButton>();
		StandIn.Step();
		StandIn.Click("RalmeTorButton");
		StandIn.Step(2);
		Assert.Equal("Tester", SettingsManager.Instance.nickname);
		BaskUserInfo info = new GameObject("BaskUserInfo").AddComponent<BaskUserInfo>();
		info.idLabel = TestScene.Part<UILabel>(info.gameObject, "Id");
		info.nameLabel = TestScene.Part<UILabel>(info.gameObject, "Name");
		StandIn.Step();
		Assert.Equal("Tester", info.nameLabel.text);
		// With no id to show, the id label is hidden rather than left empty.
		Assert.False(info.idLabel.gameObject.activeSelf);
	}
}
