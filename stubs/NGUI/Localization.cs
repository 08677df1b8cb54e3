// Stand-in for NGUI's Localization as the code's copy has it (plain: Get answers the key, as NGUI does for a key it has no text for; the message constants follow the project's own-name convention)
public class Localization
{
	static Localization _instance;

	public static Localization Instance
	{
		get
		{
			if (_instance == null)
				_instance = new Localization();
			return _instance;
		}
	}

	/// <summary>
	/// Every key comes back unchanged in this stub, as if no text were loaded; NGUI looks the key
	/// up in its loaded language and gives the key back only when it has no entry for it.
	/// </summary>
	public string Get(string key)
	{
		return key;
	}

	public const string ConnectServer = "ConnectServer";
	public const string ConnectServerFailly = "ConnectServerFailly";
	public const string GameOver = "GameOver";
	public const string JoinRoomSuccessfully = "JoinRoomSuccessfully";
	public const string LoginPVPAgain = "LoginPVPAgain";
	public const string LoginPVPSuccessfully = "LoginPVPSuccessfully";
	public const string MatchPartySuccessfully = "MatchPartySuccessfully";
	public const string MsgChangeHeightResult = "MsgChangeHeightResult";
	public const string MsgDisconnectServer = "MsgDisconnectServer";
	public const string MsgFirstConnectServerSuccessfully = "MsgFirstConnectServerSuccessfully";
	public const string MsgGameStarting = "MsgGameStarting";
	public const string MsgHeightUpdateState = "MsgHeightUpdateState";
	public const string MsgJoinRoomResult = "MsgJoinRoomResult";
	public const string MsgLoginPvpResult = "MsgLoginPvpResult";
	public const string MsgMatchPartyResult = "MsgMatchPartyResult";
	public const string MsgMatchPlayerChange = "MsgMatchPlayerChange";
	public const string MsgReconnectServerSuccessfully = "MsgReconnectServerSuccessfully";
	public const string MsgRefreshFriendlyPartyPlayer = "MsgRefreshFriendlyPartyPlayer";
	public const string MsgRefreshFriendlyPartyPlayer2 = "MsgRefreshFriendlyPartyPlayer2";
	public const string MsgRefreshPartyPlayer = "MsgRefreshPartyPlayer";
	public const string MsgRefreshRoomHeight = "MsgRefreshRoomHeight";
	public const string MsgRefreshUserInfo = "MsgRefreshUserInfo";
	public const string MsgServerError = "MsgServerError";
	public const string MsgStartGameResult = "MsgStartGameResult";
	public const string OutTime = "OutTime";
	public const string ReturnWantedPrison = "ReturnWantedPrison";
	public const string RoomHasNoSpace = "RoomHasNoSpace";
	public const string ServerRetrTimeout = "ServerRetrTimeout";
	public const string ServerSchedule = "ServerSchedule";
}
