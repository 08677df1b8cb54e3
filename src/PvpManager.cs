using UnityEngine;
using System.Net;
using System.Collections;
using System.Collections.Generic;
using App.Definitions;
using GameData;
using Game.Progression;

public class PvpManager : Singleton<PvpManager> {

    public MatchMode Type {
        get { return _type; }
        set { _type = value; }
    }

    public PvpMatchState State {
        get { return _state; }
    }

    public RoomState GameHallDate {
        get { return _gameHallDate; }
    }

    public SignalLevel Signal {
        get { return _signal; }
        set {
            _signal = value;
            if (_state == PvpMatchState.InTheGame ||
                _state == PvpMatchState.Complete || 
                _state == PvpMatchState.WaitingGameComplete ||
                _state == PvpMatchState.WaitingGameStart ||
                _state == PvpMatchState.WaitingGameOver) {
                Singleton<PvpGameTopUiManager>.Instance.SetSignal(_signal);
            }
        }
    }

    public Texture2D DufaultIcon { get { return _dufaultIcons[Random.Range(0, _dufaultIcons.Count)]; } }

    public static float LimitHeight { get { return _limitHeight; } }

    public int UID { get { return _uid; } }

    public string Name { get { return Singleton<SettingsManager>.Instance.nickname; } }

    public bool IsOpenPvp { get { return _isOpenPvp; } set { _isOpenPvp = value; } }

    private bool _isOpenPvp = false;

    //------------------------

    private string _password = Storage.STR_NAME_PASSWORD;
    private string _pvpkey = Storage.STR_NAME_PVPKEY;
    private int _uid = 10000;
    private MatchMode _type = MatchMode.Random;
    private PvpMatchState _state = PvpMatchState.None;
    private static float _limitHeight = 2000.0f;
    private RoomState _gameHallDate = new RoomState();
    private SignalLevel _signal = SignalLevel.Low;
    private List<Texture2D> _dufaultIcons = new List<Texture2D>();

    private Callbacks.PartyHandler _onMatchHeall;
    private Callbacks.PartyHandler _onMatchParty;
    private Callbacks.VoidCallback _onQuitMatch;
    private Callbacks.PartyHandler _onInviteParty;
    private Callbacks.PartyHandler _onJoinParty;
    private Callbacks.VoidCallback _onQuitRoom;
    private Callbacks.VoidCallback _onChangeHeight;
    private Callbacks.VoidCallback _onMessageMoveOut;
    private Callbacks.HintCallback _onMessage;
    private Callbacks.VoidCallback _onHeartBeat;
    public Callbacks.LogCallback Log;

    private int _testHeight = 0;
    private int _brickVal;
    private float _warningTime = 3.0f;
    private float _gameOverTime = 10.0f;
    private bool _isTipSend = true;
    private DriftingMessagePanel _doorAngel = null;
    private Coroutine _refreshParty;
    //------------------------

    public void Init()
    {
        
    }

    void Start()
    {
        for (int i = 1; i < 30; ++i) { _dufaultIcons.Add(Resources.Load<Texture2D>(AssetPath.ASS_PATH_BUNDLES_UI_ICONS + i)); }
    }

    void Update()
    {
#if UNITY_EDITOR
        if (Input.GetKeyDown(KeyCode.A)) {
            ForcedExit();
        }
#endif
    }

    public void InitPvpDialog(Callbacks.PartyHandler onMatchHeall, Callbacks.PartyHandler onMatchParty, Callbacks.VoidCallback onQuitMatch, Callbacks.PartyHandler onInviteParty, Callbacks.PartyHandler onJoinParty, Callbacks.VoidCallback onChangeHeight, Callbacks.VoidCallback onQuitRoom, Callbacks.VoidCallback onMessageMoveOut, Callbacks.HintCallback onMessage, Callbacks.VoidCallback onHeartBeat, Callbacks.LogCallback log)
    {
        _onMatchHeall = onMatchHeall;
        _onMatchParty = onMatchParty;
        _onQuitMatch = onQuitMatch;
        _onInviteParty = onInviteParty;
        _onJoinParty = onJoinParty;
        _onChangeHeight = onChangeHeight;
        _onQuitRoom = onQuitRoom;
        _onMessageMoveOut = onMessageMoveOut;
        this._onMessage = onMessage;
        _onHeartBeat = onHeartBeat;
        this.Log = log;
    }

    //------------------------

    /// <summary>
    /// NET:连接战斗服务器
    /// </summary>
    public void Connect()
    {
        _onMessage(Localization.ConnectServer, false, 30.0f, null);
        NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10001, Timeout, 15.0f));
        IPAddress[] myEntry = Dns.GetHostAddresses(Domain.PVP_DOMAIN);
        if (myEntry.Length > 0) {
            NELogger.Log(myEntry[0].ToString());
            NetConnect.Instance.Connect(myEntry[0].ToString(), 20010, NetControl.Instance.NotifyId, _firstConnectCallBack);
        }
        else {
            ForcedExit();
        }
    }

    /// <summary>
    /// NET:连接成功交换密钥
    /// </summary>
    public void ExchangeKey()
    {
        if (!NetConnect.Instance.Connected) { ForcedExit(); return; }
        NetControl.Instance.ExchangeKey(_password, _firstExchangeKeyCallBack);
    }

    public void ExchangeKeyRelogin()
    {
        if (!NetConnect.Instance.Connected) { ForcedExit(); return; }
        NetClient.Instance.InitRC4(System.Text.Encoding.UTF8.GetBytes(_pvpkey), _pvpkey.Length);
        NetControl.Instance.ExchangeKey(_password, _retExchangeKeyCallBack);
    }

    /// <summary>
    /// NET:登陆pvp服务器
    /// </summary>
    public void LoginPvp()
    {
        if (!NetConnect.Instance.Connected) { ForcedExit(); return; }
        AccountProfile accountInfo = AccountProfile.parse(RalmeTor.GetAccountInfo());
        if (accountInfo == null || accountInfo.Name == null || accountInfo.ID == 0 || accountInfo.Name == string.Empty) {
            ForcedExit(); return;
        }
        _uid = accountInfo.ID;
        NetControl.Instance.LoginPvp(UID.ToString(), Name, _loginPvpCallBack, 0);
    }

    public void ReLoginPvp()
    {
        NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10004, Timeout, 15.0f));
        if (!NetConnect.Instance.Connected) { return; }
        NetControl.Instance.LoginPvp(UID.ToString(), Name, _loginPvpCallBack, 1);
    }

    /// <summary>
    /// NET:匹配游戏
    /// </summary>
    public void MatchParty()
    {
        _type = MatchMode.Random;
        NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10002, Timeout, 15.0f));
        if (!NetConnect.Instance.Connected || _state != PvpMatchState.WaitingMatch) { return; }
        NetControl.Instance.MatchParty(UID.ToString(), MatchKind.Random, _matchPartyCallBack);
    }

    /// <summary>
    /// NET:盖砖块
    /// </summary>
    public void BuildBrick(int height)
    {
        if (!NetConnect.Instance.Connected
            || _state == PvpMatchState.None
            || _state == PvpMatchState.Matching
            || _state == PvpMatchState.WaitingMatch) { return; }

        if (_isTipSend == true || height >= LimitHeight) {
            NetControl.Instance.UpdateHeight(++_brickVal, _testHeight);
            _isTipSend = false;
            Invoke("RecoverBuildBrick", 0.5f);
        }
    }

    void RecoverBuildBrick()
    {
        _isTipSend = true;
    }

    /// <summary>
    /// NET:加入房间
    /// </summary>
    public void JoinRoom(int roomid)
    {
        _type = MatchMode.Friend;
        NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10003, Timeout, 15.0f));
        if (!NetConnect.Instance.Connected || _state != PvpMatchState.WaitingMatch) { return; }
        NetControl.Instance.JoinRoom(UID.ToString(), roomid, _joinRoomCallBack);
    }

    /// <summary>
    /// NET:改变高度
    /// </summary>
    public void ChangeHeight(int height)
    {
        NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10005, Timeout, 15.0f));
        if (!NetConnect.Instance.Connected || _state != PvpMatchState.Matching) { return; }
        NetControl.Instance.ChangeHeight(_gameHallDate.RoomId, height, _changeHeightCallBack);
    }

    public void LeaveRoom()
    {
        if (!NetConnect.Instance.Connected || _state != PvpMatchState.Matching) { return; }
        NetControl.Instance.LeaveRoom(UID.ToString(), _gameHallDate.RoomId, _leaveRoomCallBack);
    }

    /// <summary>
    /// NET:开始游戏
    /// </summary>
    public void StartGame()
    {
        if (!NetConnect.Instance.Connected || _state != PvpMatchState.Matching) { return; }
        if (_gameHallDate.Party.PvpPlayers.Count < 2) {
            _onMessage(LanguageManager.Gets("PLAYER_LACK"), true, 5.0f, null);
        }
        NetControl.Instance.StartGame(UID.ToString(), _gameHallDate.RoomId, _startGameCallBack);
    }

    /// <summary>
    /// NET:超时
    /// </summary>
    public void Timeout()
    {
        if (_state == PvpMatchState.None || _state == PvpMatchState.WaitingMatch || _state == PvpMatchState.Matching) {
            _onMessage(LanguageManager.Gets("SERVER_NOT_RESPONE"), false, 5.0f, ForcedExit);
        }
        else {
            ForcedExit();
        }
    }

    public void ForceGameRoof()
    {
        this._gameHallDate.Party.Offline = true;
        if (Type == MatchMode.Random) {
            Singleton<VarManager>.Instance.AddToVar<int>(AssetPath.ASS_PATH_BUNDLES_LOGIC_ROOM_ROOFEXP, 1000);
        }
        _GameRoof();
        _state = PvpMatchState.GameOver;
        _HandleMessageMoveOutCompleted();
    }

    public void ForceGameOver()
    {
        this._gameHallDate.Party.Offline = true;
        if (Type == MatchMode.Random) {
            Singleton<VarManager>.Instance.AddToVar<int>(AssetPath.ASS_PATH_BUNDLES_LOGIC_ROOM_ROOFEXP, 1000);
        }
        _onCloseTime();
        _state = PvpMatchState.GameOver;
        _HandleMessageMoveOutCompleted();
        Invoke("_GotoNextState", 0.5f);
    }

    public void Exit()
    {
        Singleton<PvpGameUiManager>.Instance.Show(false);
        Singleton<PvpGameTopUiManager>.Instance.Show(false);
        base.StopAllCoroutines();
        _state = PvpMatchState.None;
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(PvpEvents.EVT_BATTLE_STOP, null));
        NetConnect.Instance.DisConnect(null);
        NetConnect.Instance.TimeoutClearAll();
    }

    public void ForcedExit()
    {
        if (_state == PvpMatchState.WaitingGameStart || _state == PvpMatchState.WaitingGameComplete || _state == PvpMatchState.WaitingGameOver || _state == PvpMatchState.Complete || _state == PvpMatchState.InTheGame) {
            Singleton<EventManager>.Instance.AddEventListener(GameEvent.CURTAIN_CLOSED, _HandleCurtainClosed);
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CLOSE_CURTAIN, null));
        }
        else {
            Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(PvpEvents.EVT_BATTLE_STOP, null));
            Singleton<PvpGameUiManager>.Instance.Show(false);
            Singleton<PvpGameTopUiManager>.Instance.Show(false);
            HintManager.Instance.StartHint(Localization.ServerSchedule, null, null);
        }
        base.StopAllCoroutines();
        _state = PvpMatchState.None;
        NetConnect.Instance.DisConnect(null);
        NetConnect.Instance.TimeoutClearAll();
    }

    public void _HandleCurtainClosed(G.EventData evt)
    {
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CURTAIN_CLOSED, _HandleCurtainClosed);
        ForceGameRoof();
        HintManager.Instance.StartHint(Localization.ServerSchedule, null, null);
    }

    #region 网络消息回调处理

    private void _firstExchangeKeyCallBack(NetMessage root)
    {
        string cmd = root.Type; short ret = 1000;
        if (cmd == ret.ToString()) {
            NetClient.Instance.InitRC4(System.Text.Encoding.UTF8.GetBytes(root.Content["testKey"].ToObject<string>()), root.Content["testKeyLen"].ToObject<int>());
            LoginPvp();
        }
    }

    private void _retExchangeKeyCallBack(NetMessage root)
    {
        string cmd = root.Type; short ret = 1000;
        if (cmd == ret.ToString()) {
            NetClient.Instance.InitRC4(System.Text.Encoding.UTF8.GetBytes(root.Content["testKey"].ToObject<string>()), root.Content["testKeyLen"].ToObject<int>());
            ReLoginPvp();
        }
    }

    private void _loginPvpCallBack(NetMessage root)
    {
        Log(Localization.MsgLoginPvpResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 1001;
        if (cmd == ret.ToString()) {
            NELogger.Log(Localization.LoginPVPSuccessfully);
            _onHeartBeat();
            _isTipSend = true;
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == 0) {
                if (_state == PvpMatchState.None) {
                    _type = MatchMode.Random;
                    _state = PvpMatchState.WaitingMatch;
                }
            }
            else {
                ForcedExit();
            }
        }
    }

    private void _matchPartyCallBack(NetMessage root)
    {
        Log(Localization.MsgMatchPartyResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 1003;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10002, Timeout, 15.0f));
            NELogger.Log(Localization.MatchPartySuccessfully);
            _onHeartBeat();
            if (_type == MatchMode.Random && _state == PvpMatchState.WaitingMatch) {
                if (root.Content[Arg.CODE].ToObject<ErrorCode>() == 0 || root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_IN_MATCHING) {
                    _state = PvpMatchState.Matching;
                    _gameHallDate.Starttime = -1.0f;
                    List<PartyMember> partyPlayes = new List<PartyMember>();
                    PartyMember player = new PartyMember();
                    player.UID = this.UID;
                    player.Name = this.Name;
                    partyPlayes.Add(player);
                    _gameHallDate.Party.Init(partyPlayes);
                    _onMatchHeall(_gameHallDate);
                    for (int i = 0; i < partyPlayes.Count; ++i) {
                        RalmeTor.GetUserInfo(partyPlayes[i].UID, this, _ralmetorCallBack);
                    }
                }
                else if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_NOT_LOGIN) {
                    _state = PvpMatchState.None;
                    LoginPvp();
                    _onMessage(Localization.LoginPVPAgain, true, 10.0f, null);
                }
                else {
                    _onMessage(LanguageManager.Gets("PLEASE_WAIT_LATER"), false, 5.0f, ForcedExit);
                }
            }
        }
    }

    private void _joinRoomCallBack(NetMessage root)
    {
        Log(Localization.MsgJoinRoomResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 1006;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10003, Timeout, 15.0f));
            NELogger.Log(Localization.JoinRoomSuccessfully);
            _onHeartBeat();
            if (_type == MatchMode.Friend) {
                if (root.Content[Arg.CODE].ToObject<ErrorCode>() == 0) {
                    if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
                    _refreshParty = StartCoroutine(_HeartBeatRetry());
                    _limitHeight = root.Content[Arg.GAME_HEIGHT].ToObject<float>();
                    _onChangeHeight();
                    if (_state == PvpMatchState.WaitingMatch) {
                        _state = PvpMatchState.Matching;
                        List<PartyMember> partyPlayes = root.Content[Arg.PARTYMEM].ToObject<List<PartyMember>>();
                        _gameHallDate.Party.Init(partyPlayes);
                        _gameHallDate.RoomId = root.Content[Arg.ID].ToObject<int>();
                        _gameHallDate.RoomOwnerId = root.Content[Arg.ROOMOWNER_UID].ToObject<int>();
                        for (int i = 0; i < partyPlayes.Count; ++i) {
                            RalmeTor.GetUserInfo(partyPlayes[i].UID, this, _ralmetorCallBack);
                        }
                        _onInviteParty(_gameHallDate);
                    }
                }
                else if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_NOT_LOGIN) {
                    if (_state == PvpMatchState.WaitingMatch) {
                        _state = PvpMatchState.None;
                        LoginPvp();
                        _onMessage(Localization.LoginPVPAgain, true, 10.0f, null);
                    }
                }
                else if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_ROOM_HAS_NO_SPACE) {
                    if (_state == PvpMatchState.WaitingMatch) {
                        _onMessage(Localization.RoomHasNoSpace, true, 10.0f, null);
                    }
                }
                else {
                    if (_state == PvpMatchState.WaitingMatch) {
                        _onMessage(LanguageManager.Gets("PLEASE_WAIT_LATER"), false, 5.0f, ForcedExit);
                    }
                }
            }
        }
    }

    private void _changeHeightCallBack(NetMessage root)
    {
        Log(Localization.MsgChangeHeightResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 6001;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10005, Timeout, 15.0f));
            if (_type == MatchMode.Friend && _state == PvpMatchState.Matching) {
                if (root.Content[Arg.CODE].ToObject<int>() == 0) {
                    _limitHeight = root.Content[Arg.GAME_HEIGHT].ToObject<float>();
                }
                else if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_PLAYER_IS_NOT_IN_ROOM) {
                    _onMessage(LanguageManager.Gets("RETURN_F_ROOM"), true, 10.0f, null);
                }
            }
        }
    }

    private void _leaveRoomCallBack(NetMessage root)
    {
        Log(Localization.MsgChangeHeightResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 1007;
        if (cmd == ret.ToString() && _type == MatchMode.Friend && _state == PvpMatchState.Matching) {
            if (root.Content[Arg.CODE].ToObject<int>() == 0) {
                if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
                _state = PvpMatchState.WaitingMatch;
                _gameHallDate.RoomId = 0;
                _gameHallDate.RoomOwnerId = 0;
                _onQuitRoom();
            }
            else
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_ROOM_NOT_EXIST) {
                _onMessage(LanguageManager.Gets("RETURN_F_ROOM"), true, 10.0f, null);
            }
        }
    }

    private void _startGameCallBack(NetMessage root)
    {
        Log(Localization.MsgStartGameResult + root.Content[Arg.CODE].ToObject<string>());
        string cmd = root.Type; short ret = 1010;
        if (cmd == ret.ToString() && _type == MatchMode.Friend && _state == PvpMatchState.Matching) {
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == 0) {
                if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
            }
            else
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_PLAYER_IS_NOT_IN_ROOM) {
                _onMessage(LanguageManager.Gets("RETURN_F_ROOM"), true, 10.0f, null);
                _onQuitRoom();
            }
            else
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_PLAYER_IS_NOT_ROOM_OWNER) {
                _onMessage(LanguageManager.Gets("NOT_ROOMHOST"), true, 10.0f, null);
                _onQuitRoom();
            }
            else {
                _onMessage(LanguageManager.Gets("UNKNOWN_ERROR"), true, 10.0f, null);
                _onQuitRoom();
            }
        }
    }

    private bool _firstConnectCallBack(NetMessage root)
    {
        Log(Localization.MsgFirstConnectServerSuccessfully);
        string cmd = root.Type; short ret = 1;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10001, Timeout, 15.0f));
            NetClient.Instance.AddEventHandler(999.ToString(), _baseFailCallBack, 0);
            NetClient.Instance.AddEventHandler(5006.ToString(), _heightChangeCallBack, 0);
            // 连接服务器
            NetClient.Instance.AddEventHandler(1.ToString(), _connectCallBack, 0);
            // 断开服务器
            NetClient.Instance.AddEventHandler(2.ToString(), _disconnectCallBack, 0);
            // 房间玩家改变
            NetClient.Instance.AddEventHandler(1004.ToString(), _partyChangeCallBack, 0);
            // 房间人数改变
            NetClient.Instance.AddEventHandler(1008.ToString(), _partyChangeRoomCallBack, 0);
            // 房间高度改变
            NetClient.Instance.AddEventHandler(6002.ToString(), _roomHeightChangeCallBack, 0);
            // 房间关闭
            NetClient.Instance.AddEventHandler(1009.ToString(), _partyCloseRoomCallBack, 0);
            // 开始游戏
            NetClient.Instance.AddEventHandler(5001.ToString(), _gameStartCallBack, 0);
            // 某玩家高度变化
            NetClient.Instance.AddEventHandler(5003.ToString(), _playerHeightChangeCallBack, 0);
            // 玩家游戏结束
            NetClient.Instance.AddEventHandler(5004.ToString(), _playerOverChangeCallBack, 0);
            // 游戏结算改变
            NetClient.Instance.AddEventHandler(1005.ToString(), _gamePkgChangeCallBack, 0);
            // 第一次数据接收完成
            NetClient.Instance.RemoveEventHander(1.ToString(), _firstConnectCallBack);

            _signal = SignalLevel.High;
            NetClient.Instance.InitRC4(System.Text.Encoding.UTF8.GetBytes(_pvpkey), _pvpkey.Length);
            ExchangeKey();
            return true;
        }
        return false;
    }

    //------------------------

    private bool _baseFailCallBack(NetMessage root)
    {
        Log(Localization.MsgServerError + root.Content[Arg.CODE]);
        short ret = 999;
        if (root.Type == ret.ToString()) {
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_HALL_SERVER_INVALID) {
                if (_state == PvpMatchState.None || _state == PvpMatchState.WaitingMatch || _state == PvpMatchState.Matching) {
                    _onMessage(Localization.ServerRetrTimeout, false, 5.0f, ForcedExit);
                }
                else {
                    ForcedExit();
                }
            }
            else
            if (root.Content[Arg.CODE].ToObject<ErrorCode>() == ErrorCode.E_ERROR_GAME_SERVER_INVALID) {
                ExchangeKeyRelogin();
            }
        }
        return true;
    }

    private bool _heightChangeCallBack(NetMessage root)
    {
        Log(Localization.MsgHeightUpdateState + root.Content[Arg.CODE]);
        short ret = 5006;
        if (root.Type == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10004, Timeout, 15.0f));
            if (root.Content[Arg.CODE].ToObject<int>() == 0) {
                if (_state == PvpMatchState.WaitingGameStart || _state == PvpMatchState.InTheGame || _state == PvpMatchState.WaitingGameComplete || _state == PvpMatchState.WaitingGameOver || _state == PvpMatchState.Complete) {
                    switch (root.Content[Arg.GAME_STATE].ToObject<int>()) {
                        case 2:{
                            _state = PvpMatchState.WaitingGameStart;
                            _warningTime = root.Content[Arg.REMAINTIME].ToObject<int>();
                            _onWarning();
                            break;
                        }
                        case 3:{
                            _state = PvpMatchState.InTheGame;
                            _onStart();
                            break;
                        }
                        case 4:{
                            _state = PvpMatchState.WaitingGameComplete;
                            _gameOverTime = root.Content[Arg.REMAINTIME].ToObject<int>();
                            _onTimeout();
                            break;
                        }
                    }
                }
            }
            else {
                ForcedExit();
            }
        }
        return true;
    }

    //------------------------

    private bool _connectCallBack(NetMessage root)
    {
        NELogger.Log(Localization.MsgReconnectServerSuccessfully);
        string cmd = root.Type; short ret = 1;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 10000, Timeout, 30.0f));
            if (_state == PvpMatchState.Complete || _state == PvpMatchState.InTheGame || _state == PvpMatchState.WaitingGameStart || _state == PvpMatchState.WaitingGameComplete || _state == PvpMatchState.WaitingGameOver) {
                ExchangeKeyRelogin();
            }
            else {
                ExchangeKey();
            }
            Signal = SignalLevel.Middle;
        }
        return true;
    }

    private bool _disconnectCallBack(NetMessage root)
    {
        NELogger.Log(Localization.MsgDisconnectServer);
        string cmd = root.Type; short ret = 2;
        if (cmd == ret.ToString()) {
            NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 10000, Timeout, 30.0f));
            if (_state == PvpMatchState.Matching) {
                if (Type == MatchMode.Random) {
                    _onMessage(Localization.ConnectServerFailly, true, 15.0f, null);
                    _state = PvpMatchState.None;
                    _onQuitMatch();
                }
                else
                if (Type == MatchMode.Friend) {
                    _onMessage(Localization.ConnectServerFailly, true, 15.0f, null);
                    _state = PvpMatchState.None;
                    _onQuitRoom();
                    if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
                }
            }
            _isTipSend = false;
            Signal = SignalLevel.Low;
        }
        return true;
    }

    private bool _partyChangeCallBack(NetMessage root)
    {
        Log(Localization.MsgMatchPlayerChange);
        string cmd = root.Type; short ret = 1004;
        if (cmd == ret.ToString()) {
            NELogger.Log(Localization.MsgRefreshPartyPlayer);
            _onHeartBeat();
            if (_type == MatchMode.Random) {
                if (_state == PvpMatchState.WaitingMatch || _state == PvpMatchState.Matching) {
                    _gameHallDate.Starttime = 15.0f;
                    List<PartyMember> partyPlayes = root.Content[Arg.PARTYMEM].ToObject<List<PartyMember>>();
                    _gameHallDate.Party.InitWithoutIcon(partyPlayes);
                    if (_gameHallDate.Party.PvpPlayers.Count > 1) {
                        if (_gameHallDate.Party.PvpPlayers.Count == 4) {
                            _gameHallDate.Starttime = 3.0f;
                        }
                        else {
                            _gameHallDate.Starttime = 15.0f;
                        }
                    }
                    else {
                        _gameHallDate.Starttime = -1.0f;
                    }
                    if (_state == PvpMatchState.WaitingMatch) {
                        _state = PvpMatchState.Matching;
                        _onMatchHeall(_gameHallDate);
                    }
                    else if (_state == PvpMatchState.Matching) {
                        _onMatchParty(_gameHallDate);
                    }
                    for (int i = 0; i < partyPlayes.Count; ++i) {
                        RalmeTor.GetUserInfo(partyPlayes[i].UID, this, _ralmetorCallBack);
                    }
                }
            }
        }
        return true;
    }

    private bool _partyChangeRoomCallBack(NetMessage root)
    {
        Log(Localization.MsgRefreshFriendlyPartyPlayer);
        string cmd = root.Type; short ret = 1008;
        if (cmd == ret.ToString()) {
            NELogger.Log(Localization.MsgRefreshFriendlyPartyPlayer2);
            _onHeartBeat();
            if (_type == MatchMode.Friend) {
                if (_state == PvpMatchState.WaitingMatch || _state == PvpMatchState.Matching) {
                    List<PartyMember> partyPlayes = root.Content[Arg.PARTYMEM].ToObject<List<PartyMember>>();
                    _gameHallDate.Party.InitWithoutIcon(partyPlayes);
                    _gameHallDate.RoomId = root.Content[Arg.ID].ToObject<int>();
                    _gameHallDate.RoomOwnerId = root.Content[Arg.ROOMOWNER_UID].ToObject<int>();
                    if (_state == PvpMatchState.WaitingMatch) {
                        _state = PvpMatchState.Matching;
                        _onInviteParty(_gameHallDate);
                    }
                    else if (_state == PvpMatchState.Matching) {
                        _onJoinParty(_gameHallDate);
                    }
                    for (int i = 0; i < partyPlayes.Count; ++i) {
                        RalmeTor.GetUserInfo(partyPlayes[i].UID, this, _ralmetorCallBack);
                    }
                }
            }
        }
        return true;
    }

    private bool _roomHeightChangeCallBack(NetMessage root)
    {
        Log(Localization.MsgRefreshRoomHeight);
        string cmd = root.Type; short ret = 6002;
        if (cmd == ret.ToString() && _type == MatchMode.Friend && _state == PvpMatchState.Matching) {
            _limitHeight = root.Content[Arg.GAME_HEIGHT].ToObject<float>();
            _onChangeHeight();
        }
        return true;
    }

    private bool _partyCloseRoomCallBack(NetMessage root)
    {
        Log(Localization.MsgRefreshRoomHeight);
        string cmd = root.Type; short ret = 1009;
        if (cmd == ret.ToString() && _type == MatchMode.Friend && _state == PvpMatchState.Matching) {
            if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
            _state = PvpMatchState.WaitingMatch;
            _gameHallDate.RoomId = 0;
            _gameHallDate.RoomOwnerId = 0;
            _onQuitRoom();
            if (root.Content[Arg.TYPE].ToObject<int>() == 1) {
                _onMessage(LanguageManager.Gets("ROOM_OWNER_EXIT"), true, 5.0f, null);
            }
            else if (root.Content[Arg.TYPE].ToObject<int>() == 2) {
                _onMessage(Localization.OutTime, true, 5.0f, null);
            }
        }
        return true;
    }

    //--------------------------

    private bool _gameStartCallBack(NetMessage root)
    {
        Log(Localization.MsgGameStarting);
        string cmd = root.Type; short ret = 5001;
        if (cmd == ret.ToString() && _state == PvpMatchState.Matching) {
            if (_refreshParty != null) { StopCoroutine(_refreshParty); _refreshParty = null; }
            _state = PvpMatchState.WaitingGameStart;
            _limitHeight = root.Content[Arg.GAME_HEIGHT].ToObject<float>();
            _gameHallDate.Starttime = root.Content[Arg.REMAINTIME].ToObject<int>();
            _warningTime = _gameHallDate.Starttime;
            _testHeight = 0;

            _onWarning();
            GameObject bricks = GameObject.Find(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS);
            for (int i = 0; i < bricks.transform.childCount; ++i) {
                bricks.transform.GetChild(i).gameObject.SetActive(true);
            }
            bricks.transform.localPosition = new Vector3(bricks.transform.localPosition.x, LimitHeight / 10.0f, bricks.transform.localPosition.z);
        }

        return true;
    }

    private bool _playerHeightChangeCallBack(NetMessage root)
    {
        string cmd = root.Type; short ret = 5003;
        if (cmd == ret.ToString()) {
            if (_state == PvpMatchState.InTheGame || _state == PvpMatchState.Complete || _state == PvpMatchState.WaitingGameComplete || _state == PvpMatchState.WaitingGameOver) {
                PartyMemberUpdate playerChange = new PartyMemberUpdate();
                int uid = playerChange.UID = root.Content[Arg.UID].ToObject<int>();
                int curHeight = _gameHallDate.Party.GetHeight(uid);
                int curLen = playerChange.CurrentLen = root.Content[Arg.CUR_LEN].ToObject<int>();
                int oraRank = _gameHallDate.Party.GetRank(uid);
                _gameHallDate.Party.Update(playerChange);
                Singleton<PvpGameTopUiManager>.Instance.SetRank(_gameHallDate.Party.Own.Rank);
                Singleton<PvpGameUiManager>.Instance.UpdateGameParty(_gameHallDate.Party);
                string str;
                if (DialogueUtil.GetArrivedDialogue(oraRank, curHeight, curLen, out str)) {
                    Singleton<PvpGameUiManager>.Instance.OpenMessage(_gameHallDate.Party, uid, str);
                }
            }
        }
        return true;
    }

    private bool _playerOverChangeCallBack(NetMessage root)
    {
        string cmd = root.Type; short ret = 5004;
        if (cmd == ret.ToString()) {
            if (_state == PvpMatchState.InTheGame) {
                _state = PvpMatchState.WaitingGameComplete;
                _gameHallDate.Starttime = root.Content[Arg.REMAINTIME].ToObject<int>();
                _gameOverTime = _gameHallDate.Starttime;
                _onTimeout();
            }
        }
        return true;
    }

    private bool _gamePkgChangeCallBack(NetMessage root)
    {
        string cmd = root.Type; short ret = 1005;
        if (cmd == ret.ToString()) {
            if (_state == PvpMatchState.InTheGame || _state == PvpMatchState.Complete || _state == PvpMatchState.WaitingGameComplete || _state == PvpMatchState.WaitingGameOver) {
                List<PartyMemberState> playerChanges = root.Content[Arg.PLAYERS].ToObject<List<PartyMemberState>>();
                _gameHallDate.Party.Update(playerChanges);
                if (_state == PvpMatchState.WaitingGameOver) {
                    NetConnect.Instance.ResetTimeout(new TimeoutConfig(ServerType.PVP, 20001, ForceGameOver, 25.0f));
                    _HandleMessageMoveOutCompleted();
                    Invoke("_GotoNextState", 0.5f);
                }
                else if (_state == PvpMatchState.InTheGame) {
                    _gameHallDate.Party.NotComplete = true;
                    Singleton<BrickManager>.Instance.PauseSpawn();
                    if (Singleton<BrickManager>.Instance.currentBrick != null) {
                        Singleton<BrickManager>.Instance.RemoveBrick(Singleton<BrickManager>.Instance.currentBrick);
                    }
                    _GameRoof();
                }
                _onOwnerStar();
                _onCloseTime();
                _state = PvpMatchState.GameOver;
            }
        }
        return true;
    }

    private void _ralmetorCallBack(string result)
    {
        Log(Localization.MsgRefreshUserInfo);
        RalmeTorResponse userInfo = new RalmeTorResponse(result);
        _gameHallDate.Party.Update(userInfo);
        switch (State) {
            case PvpMatchState.Matching: {
                _onMatchParty(_gameHallDate);
            }; break;
            case PvpMatchState.WaitingGameStart:
            case PvpMatchState.InTheGame:
            case PvpMatchState.WaitingGameComplete:
            case PvpMatchState.Complete: {
                Singleton<PvpGameUiManager>.Instance.UpdateGameParty(_gameHallDate.Party);
            }; break;
            case PvpMatchState.WaitingGameOver:
            case PvpMatchState.GameOver: {
            }; break;
        }
    }

    #endregion

    //------------------------

    private IEnumerator _HeartBeatRetry()
    {
        while (true) {
            NetControl.Instance.HeartBeat();
            yield return new WaitForSeconds(30.0f);
        }
    }

    private void _onWarning()
    {
        if (_state == PvpMatchState.WaitingGameStart) {
            _onMessageMoveOut();
            _brickVal = 0;

            Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_WORLD, _playGameEvent);
            Singleton<GameManager>.Instance.gameType = GameType.PVP;
            Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(PvpEvents.EVT_BATTLE_STOP, null));
            Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.START_WORLD, null));
            Singleton<BrickManager>.Instance.PauseSpawn();
            if (Singleton<BrickManager>.Instance.currentBrick != null) {
                Singleton<BrickManager>.Instance.currentBrick.floating = true;
            }

            Singleton<PvpGameUiManager>.Instance.Show(true);
            Singleton<PvpGameTopUiManager>.Instance.Show(true);
            StartCoroutine(_Waiting());
        }
    }

    private void _onStart()
    {
        if (_state == PvpMatchState.InTheGame) {
            Singleton<PvpGameUiManager>.Instance.Starting();
            Singleton<BrickManager>.Instance.ResumeSpawn();
            if (Singleton<BrickManager>.Instance.currentBrick != null) {
                Singleton<BrickManager>.Instance.currentBrick.floating = false;
            }
        }
    }

    private IEnumerator _Waiting()
    {
        while (_state == PvpMatchState.WaitingGameStart && _warningTime.ToString("0") != "0") {
            Singleton<PvpGameUiManager>.Instance.Waiting(_warningTime);
            switch (_warningTime.ToString("0")) {
                case "3": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_START_03, null, 0f)); }; break;
                case "2": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_START_02, null, 0f)); }; break;
                case "1": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_START_01, null, 0f)); }; break;
                default: break;
            }
            yield return new WaitForSeconds(1.0f);
            --_warningTime;
        }
        if (_state == PvpMatchState.WaitingGameStart) {
            _state = PvpMatchState.InTheGame;
            _onStart();
            Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_START_GO, null, 0f));
        }
    }

    private void _HeightChanged(int height)
    {
        if (Mathf.Abs(height - _testHeight) < 5 && height < _limitHeight) { return; }
        if (_state == PvpMatchState.InTheGame || _state == PvpMatchState.WaitingGameComplete) {
            int oraHeight = _gameHallDate.Party.GetHeight(_gameHallDate.Party.Own.Id);
            _gameHallDate.Party.Update(_gameHallDate.Party.Own.Id, height);
            int rank = _gameHallDate.Party.GetRank(_gameHallDate.Party.Own.Id);
            Singleton<PvpGameTopUiManager>.Instance.SetHeight(height);
            Singleton<PvpGameTopUiManager>.Instance.SetRank(rank);
            Singleton<PvpGameUiManager>.Instance.UpdateGameParty(_gameHallDate.Party);
            string str;
            if (DialogueUtil.GetArrivedDialogue(rank, oraHeight, height, out str)) {
                Singleton<PvpGameUiManager>.Instance.OpenMessage(_gameHallDate.Party, _gameHallDate.Party.Own.Id, str);
            }
            _testHeight = height;
            BuildBrick(height);
            if (LimitHeight <= height) {
                _state = PvpMatchState.Complete;
                Singleton<BrickManager>.Instance.ResumeSpawn();
                Singleton<BrickManager>.Instance.currentBrick = null;
                _GameRoof();
            }
        }
    }

    private void _onTimeout()
    {
        if (_state == PvpMatchState.WaitingGameComplete) {
            StartCoroutine(_GameOverWaiting());
        }
    }

    private IEnumerator _GameOverWaiting()
    {
        while (_state == PvpMatchState.WaitingGameComplete && _gameOverTime.ToString("0") != "0") {
            Singleton<PvpGameUiManager>.Instance.Waiting(_gameOverTime);
            switch (_gameOverTime.ToString("0")) {
                case "9": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_09, null, 0f)); }; break;
                case "8": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_08, null, 0f)); }; break;
                case "7": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_07, null, 0f)); }; break;
                case "6": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_06, null, 0f)); }; break;
                case "5": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_05, null, 0f)); }; break;
                case "4": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_04, null, 0f)); }; break;
                case "3": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_03, null, 0f)); }; break;
                case "2": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_02, null, 0f)); }; break;
                case "1": { Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.PVP_OVER_01, null, 0f)); }; break;
                default: break;
            }
            yield return new WaitForSeconds(1.0f);
            --_gameOverTime;
        }
        if (_state == PvpMatchState.WaitingGameComplete) {
            _state = PvpMatchState.Complete;
            Singleton<BrickManager>.Instance.PauseSpawn();
            if (Singleton<BrickManager>.Instance.currentBrick != null) {
                Singleton<BrickManager>.Instance.RemoveBrick(Singleton<BrickManager>.Instance.currentBrick);
            }
        }
        _GameRoof();
    }

    private void _GameRoof()
    {
        Singleton<EventManager>.Instance.RemoveEventListener(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_SCALE, _playGameCheck);
        GameObject bricks = GameObject.Find(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS);
        if (bricks != null) {
            for (int i = 0; i < bricks.transform.childCount; ++i) {
                bricks.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        Singleton<StateManager>.Instance.state = StateName.STATE_PVP_OVER;
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_OVER, null));
    }

    private void _onOwnerStar()
    {
        if (Type == MatchMode.Random && !_gameHallDate.Party.NotComplete) {
            PvpReward reward = _gameHallDate.Party.GetReward(_gameHallDate.Party.Own.Id);
            Singleton<VarManager>.Instance.AddToVar<int>(reward.Name, reward.Count);
        }
    }

    private void _onCloseTime()
    {
        Singleton<PvpGameUiManager>.Instance.CloseTime();
    }

    private void _playGameEvent(G.EventData evt)
    {
        CheckpointHeartAnimator heart = GameObject.Find(AssetPath.ASS_PATH_HEART).GetComponent<Checkpoint>().heartAnimator;
        if (heart != null) {
            heart.gameObject.SetActive(false);
        }
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_WORLD, _playGameEvent);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, _playGameCheck);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.ROOF_PLACED, _playGameOver);
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.BACK_MAIN, _playReturn);
        Singleton<PvpGameUiManager>.Instance.InitGameParty(_gameHallDate.Party);
    }

    private void _playGameCheck(G.EventData evt)
    {
        float height = Singleton<VarManager>.Instance.GetVar<float>(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_SCALE);
        _HeightChanged((int)(height * 10.0f));
    }

    private void _playGameOver(G.EventData evt)
    {
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.ROOF_PLACED, _playGameOver);
        if (_state == PvpMatchState.GameOver) {
            Invoke("_GotoNextState", 0.5f);
        }
        else {
            NetConnect.Instance.SetTimeout(new TimeoutConfig(ServerType.PVP, 20001, ForceGameOver, 25.0f));
            _state = PvpMatchState.WaitingGameOver;
            _onGameOver();
        }
    }

    private void _GotoNextState()
    {
        Singleton<StateManager>.Instance.state = StateName.STATE_MAIN;
    }

    private void _onGameOver()
    {
        GameObject backparent = GameObject.Find(AssetPath.ASS_PATH_BACKDROP);
        GameObject doorAngelPrefab = Singleton<ResourceManager>.Instance.InstantiateByName(AssetPath.ASS_PATH_BUNDLES_PREFABS_UI_TAGHINT, backparent.transform.position, backparent);
        g.ChildFinder.AddFontChanger(doorAngelPrefab);
        float brickY = Singleton<VarManager>.Instance.GetVar<float>(AssetPath.ASS_PATH_BUNDLES_LOGIC_BRICK_BRICKS_NEW_Y) + 19.0f;
        doorAngelPrefab.transform.localPosition = new Vector3(-5, brickY, 8);

        _doorAngel = doorAngelPrefab.GetComponent<DriftingMessagePanel>();
        _doorAngel.SetMessages(Localization.GameOver, Localization.ReturnWantedPrison, true);
        _doorAngel.StartMoveIn(gameObject, "_HandleMessageMoveInCompleted", 0.5f);
    }

    protected virtual void _HandleMessageMoveInCompleted()
    {
        if (_doorAngel.gameObject) {
            _doorAngel.drifting = true;
            _doorAngel.StartMoveOut(gameObject, "_HandleMessageMoveOutCompleted", 10.0f);
        }
    }

    protected virtual void _HandleMessageMoveOutCompleted()
    {
        if (_doorAngel != null && _doorAngel.gameObject != null) {
            UnityEngine.Object.Destroy(_doorAngel.gameObject);
        }
    }

    private void _playReturn(G.EventData evt)
    {
        CheckpointHeartAnimator heart = GameObject.Find(AssetPath.ASS_PATH_HEART).GetComponent<Checkpoint>().heartAnimator;
        if (heart != null) {
            heart.gameObject.SetActive(true);
        }
        Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BACK_MAIN, _playReturn);
        _state = PvpMatchState.WaitingMatch;
        if (_gameHallDate.Party.Offline) {
            Singleton<PvpGameUiManager>.Instance.Show(false);
            Singleton<PvpGameTopUiManager>.Instance.Show(false);
        }
        else {
            Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(PvpEvents.EVT_UTILITY_BACK, GameEndPhase.PVP_GAME_HALL));
        }
    }
}
