using System;
using System.Reflection;
using App.Definitions;
using GameData;
using Strings;
using UnityEngine;
using Xunit;

// PvP, against the stand-in PvP server. The PvP hall, the in-game PvP panels and the hint box are
// scene objects: each is built here as the scene held it, every widget a blank object.
public class PvpTests : IDisposable
{
	readonly Servers.PvpServer _server = Servers.PvpServer.Start(0);
	PvpGameHallDialog _hall;

	static T Scene<T>(string name) where T : MonoBehaviour
	{
		GameObject go = GameObject.Find(name);
		T c = go.AddComponent<T>();
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if (f.GetValue(c) != null || !(t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)))
				continue;
			Array a = Array.CreateInstance(t, f.FieldType.IsArray ? 11 : 1);
			for (int i = 0; i < a.Length; i++) {
				GameObject part = go.transform.Find(f.Name + i).gameObject;
				a.SetValue(t == typeof(GameObject) ? part : part.GetComponent(t) ?? part.AddComponent(t), i);
			}
			f.SetValue(c, f.FieldType.IsArray ? a : a.GetValue(0));
		}
		return c;
	}

	// The hall over the round's scene, or over a bare floor when no round is played.
	void OpenHall(int coins, bool round = false)
	{
		TestGame.Start();
		AndroidJavaObject.TestAccountInfo = "";
		StandIn.Hosts["127.0.0.1:20010"] = "127.0.0.1:" + _server.Port;
		if (round)
		{
			TestScene.Round(10f, false);
		}
		else
		{
			Singleton<BrickManager>.Instance.floor = new GameObject("floor");
			Singleton<BrickManager>.Instance.floor.AddComponent<Floor>();
		}
		Scene<HintManager>("hint");
		Scene<PvpGameUiManager>("pvpUi");
		Scene<PvpGameTopUiManager>("pvpTop");
		_hall = Scene<PvpGameHallDialog>("hall");
		StandIn.Step();
		_hall.Open();
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.varCoins(), coins);
	}

	string HallMessage()
	{
		return _hall.messageBtn.transform.Find("name").GetComponent<UILabel>().text;
	}

	static string Hint()
	{
		return GameObject.Find("hint/hintMessage0").GetComponent<UILabel>().text;
	}

	// Pushes come from the server's own threads: step frames until one has come, at most five seconds.
	static void StepUntil(Func<bool> done)
	{
		for (DateTime end = DateTime.Now.AddSeconds(5); !done() && DateTime.Now < end; ) {
			System.Threading.Thread.Sleep(5);
			StandIn.Step();
		}
	}

	static PvpManager SignInAndConnect()
	{
		AndroidJavaObject.TestAccountInfo = "{\"ID\":4242,\"Name\":\"Ann\",\"Account\":\"ann\"}";
		PvpManager pvp = Singleton<PvpManager>.Instance;
		pvp.Connect();
		StepUntil(() => pvp.State == PvpMatchState.WaitingMatch);
		return pvp;
	}

	static void Build(int height)
	{
		Singleton<VarManager>.Instance.SetVar<float>(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_SCALE, height / 10f);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.BRICK_PLACED, null));
		StandIn.RunFor(1);
	}

	public void Dispose()
	{
		_server.Stop();
		StandIn.Hosts.Clear();
	}

	// As far as the code goes: the stand-in sign-in service has nobody signed in, so after the key
	// exchange LoginPvp refuses and ForcedExit closes the line and shows the server-schedule hint.
	[Fact]
	public void PvpConnectsAndExchangesKeysButASignedOutPlayerIsSentOut()
	{
		OpenHall(5000);
		Singleton<PvpManager>.Instance.Connect();
		Assert.Equal(Localization.ConnectServer, HallMessage());
		StandIn.Step(5);
		Assert.Equal(new[] { "1000 {\"PASSWORD\":\"STR_NAME_PASSWORD\"}" }, _server.Received);
		Assert.False(NetConnect.Instance.Connected);
		Assert.Equal(PvpMatchState.None, Singleton<PvpManager>.Instance.State);
		Assert.Equal(Localization.ServerSchedule, Hint());
	}

	// The round starts on the server's word; the fee is charged then. Heights go both ways; reaching the
	// limit ends the round, and the server's result pays the reward.
	[Fact]
	public void PvpRandomMatchChargesTheFeeExchangesHeightsAndPaysTheReward()
	{
		int fee = (DateTime.Now.Hour == 12 || DateTime.Now.Hour == 21) ? 500 : 2000;
		OpenHall(5000);
		Singleton<ResourceManager>.Instance.RegisterResource(ResourceManager.kcpLine, ResourceManager.kcpLine);
		Scene<Checkpoint>(AssetPath.ASS_PATH_HEART);
		PvpManager pvp = SignInAndConnect();
		StandIn.Click("hall/matchBtn0");
		StepUntil(() => pvp.State == PvpMatchState.WaitingGameStart);
		Assert.Equal(5000 - fee, Singleton<VarManager>.Instance.GetVar<int>(StringTable.varCoins()));
		StandIn.RunFor(4);
		Assert.Equal(PvpMatchState.InTheGame, pvp.State);
		Assert.Equal(Strings.StringTable.StateStart(), Singleton<StateManager>.Instance.state);
		Build(800);
		StepUntil(() => pvp.GameHallDate.Party.Other[0].Height > 0);
		Assert.Contains("5002 {\"BRICK\":1,\"CUR_LEN\":800}", _server.Received);
		Assert.Equal(600, pvp.GameHallDate.Party.Other[0].Height);
		Assert.Equal(1, pvp.GameHallDate.Party.Own.Rank);
		Build(2000);
		StepUntil(() => pvp.State == PvpMatchState.GameOver);
		Assert.Equal(StateName.STATE_PVP_OVER, Singleton<StateManager>.Instance.state);
		Assert.Equal(4000, Singleton<VarManager>.Instance.GetVar<int>(Constant._POINTS));
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.ROOF_PLACED, null));
		StandIn.RunFor(1);
		Assert.Equal(StateName.STATE_MAIN, Singleton<StateManager>.Instance.state);
	}

	// A match played on the round's scene: each brick the player places sends the tower's height, and
	// the opponent's answer comes back.
	[Fact]
	public void APlacedBrickSendsTheTowerHeightToTheOpponent()
	{
		OpenHall(5000, true);
		Singleton<ResourceManager>.Instance.RegisterResource(ResourceManager.kcpLine, ResourceManager.kcpLine);
		Scene<Checkpoint>(AssetPath.ASS_PATH_HEART);
		PvpManager pvp = SignInAndConnect();
		StandIn.Click("hall/matchBtn0");
		StepUntil(() => pvp.State == PvpMatchState.WaitingGameStart);
		StandIn.RunFor(4);
		Input.SetAxis(InputAxes.VERTICAL, -1f);
		StepUntil(() => pvp.GameHallDate.Party.Other[0].Height > 0);
		Assert.Contains(_server.Received, m => m.StartsWith("5002 {\"BRICK\":1,\"CUR_LEN\":") && !m.EndsWith(":0}"));
		Assert.True(pvp.GameHallDate.Party.Other[0].Height > 0);
	}

	// A code nobody holds yet opens a room that the player owns; the height is the owner's to change,
	// no fee is charged. A line lost in the room is told and the room view closes.
	[Fact]
	public void FriendRoomByCodeAndItsLostConnection()
	{
		OpenHall(5000);
		PvpManager pvp = SignInAndConnect();
		StandIn.Click("hall/friendBtn0");
		foreach (int digit in new[] { 0, 4, 2, 7 })
			StandIn.Click("hall/numsBtn" + digit);
		StandIn.Click("hall/joinBtn0");
		StepUntil(() => pvp.State == PvpMatchState.Matching);
		Assert.Equal(427, pvp.GameHallDate.RoomId);
		Assert.True(_hall.startBtn.gameObject.activeSelf);
		StandIn.Click("hall/_1200mBtn0");
		StepUntil(() => PvpManager.LimitHeight == 1200f);
		Assert.Equal(1200f, PvpManager.LimitHeight);
		_server.Stop();
		StepUntil(() => pvp.State == PvpMatchState.None);
		Assert.Equal(Localization.ConnectServerFailly, HallMessage());
		Assert.False(_hall.friendRoom[0].activeSelf);
		Assert.Equal(5000, Singleton<VarManager>.Instance.GetVar<int>(StringTable.varCoins()));
	}

	[Fact]
	public void MatchNeedsTheFeeInCoinsAndARoomCodeFourDigits()
	{
		int fee = (DateTime.Now.Hour == 12 || DateTime.Now.Hour == 21) ? 500 : 2000;
		OpenHall(fee - 1);
		StandIn.Click("hall/matchBtn0");
		Assert.Equal(LanguageText.OverView, HallMessage());
		Singleton<VarManager>.Instance.SetVar<int>(StringTable.varCoins(), fee);
		StandIn.Click("hall/matchBtn0");
		Assert.Equal(LanguageManager.Gets(LanguageText.MatchingMsg), HallMessage());

		OpenHall(0);
		foreach (int digit in new[] { 1, 2, 3, 4, 10 })
			StandIn.Click("hall/numsBtn" + digit);
		StandIn.Click("hall/joinBtn0");
		Assert.Equal(LanguageManager.Gets(LanguageText.RoomCodeError), HallMessage());
	}

	// The line drops right after connecting: the code waits 30 s for it to come back, then says the
	// server does not answer; a click on that message leaves PvP.
	[Fact]
	public void LostConnectionIsReportedAfterThirtySeconds()
	{
		OpenHall(5000);
		Singleton<PvpManager>.Instance.Connect();
		_server.Stop();
		StandIn.RunFor(29);
		Assert.Equal(Localization.ConnectServer, HallMessage());
		StandIn.RunFor(2);
		Assert.Equal(LanguageManager.Gets("SERVER_NOT_RESPONE"), HallMessage());
		StandIn.Click("hall/messageBtn0");
		Assert.Equal(Localization.ServerSchedule, Hint());
	}
}
