/*
 * Holds game-wide settings and tuning values on a singleton component that survives scene loads,
 * plus account helpers that connect saved VarManager variables with the RalmeTor service. The
 * debug switches are read-only properties, and when debug is on Start joins the active ones into a
 * single warning. isGenuine runs the platform genuine check once and caches the answer. nickname,
 * playerUID and GamePlayUID read account data from RalmeTor under different conditions and copy
 * what they find into VarManager. Setting the nickname while not logged in sends it to the
 * service, whose callback sets the login flag on success.
 */
using UnityEngine;
using System.Collections.Generic;
using App.Definitions;
using Strings;

public class SettingsManager : Singleton<SettingsManager>
{
    /// <summary>
    /// Master debug switch: debugSkipMissions follows it, and Start writes the debug report only
    /// when it is true.
    /// </summary>
    public bool debug = false;

	/// <summary>
	/// 设置是否跳过任务,默认显示
	/// </summary>
	public bool debugSkipMissions
	{
		get
		{
			// debug && true equals debug, so this is on exactly when debug is on.
			return debug && true;
		}
	}
	/// <summary>
	/// 设置是否显示敌人,敌怪的数量
	/// </summary>
	public bool debugHighEnemyFreq
	{
		get
		{
			// This and the following debug switches return a constant false, so their entries
			// never appear in the Start report.
			return false;
		}
	}
	/// <summary>
	/// 设置是否跳过教程
	/// </summary>
	public bool debugDisableTutorials
	{
		get
		{
			return false;
		}
	}
	/// <summary>
	/// 检查是否增加道具使用的概率
	/// </summary>
	public bool debugHighPowerupFreq
	{
		get
		{
			return false;
		}
	}
	/// <summary>
	/// 检查是否是正版游戏
	/// </summary>
	public bool debugNotGenuine
	{
		get
		{
			return false;
		}
	}
	public bool debugFullUnlock
	{
		get
		{
			return false;
		}
	}

	void Start()
	{
		// Keeps this object, and with it these settings, alive across scene changes.
		DontDestroyOnLoad(transform.gameObject);

		if (debug)
		{
			// Builds one message from the header, the entry for each enabled switch in declaration
			// order, and the footer, so a single warning lists everything active.
			string debugInfo = StringTable.debugSettingsHeader();
			if (debugSkipMissions)
			{
				debugInfo += StringTable.debugSettingsSkipMissions();
			}
			if (debugHighEnemyFreq)
			{
				debugInfo += StringTable.debugSettingsHighEnemyFreq();
			}
			if (debugDisableTutorials)
			{
				debugInfo += StringTable.debugSettingsDisableTutorials();
			}
			if (debugHighPowerupFreq)
			{
				debugInfo += StringTable.debugSettingsHighPowerupFreq();
			}
			if (debugNotGenuine)
			{
				debugInfo += StringTable.debugSettingsNotGenuine();
			}
			if (debugFullUnlock)
			{
				debugInfo += StringTable.debugSettingsFullUnlock();
			}
			debugInfo += StringTable.debugSettingsFooter();
			NELogger.LogWarning(debugInfo);
		}
	}
	
	/// <summary>
	/// Public fields of a component are serialized by Unity, so values stored on the scene object
	/// replace these initializers.
	/// </summary>
	public string iTunesAppID = StringTable.setup_AppId();
    public bool useSocialFeatures = true;
    public bool useLeaderboard = true;
    public bool useAchievements = true;
    public bool useIAP = true;
	
	/// <summary>
	/// -1 means not yet checked, 1 genuine and 0 not genuine. The first read fills it, and later
	/// reads return the cached answer.
	/// </summary>
	private int m_CachedGenuineState = -1;
    public bool isGenuine
    {
        get
        {
			if (m_CachedGenuineState == -1)
			{
	            // Where the platform cannot run the check, the game counts as genuine.
	            if (Application.genuineCheckAvailable)
	            {
					m_CachedGenuineState = Application.genuine ? 1 : 0;
					
					// The debug override applies only when the check is available; without the
					// check the result stays 1.
					if (debugNotGenuine)
					{
						m_CachedGenuineState = 0;
					}
	            }
	            else
	            {
					m_CachedGenuineState = 1;
	            }
			}
            
            return m_CachedGenuineState == 1;
        }
    }

    public int screenWidth
    {
        get
        {
            // Negative sizes are clamped, so -5 is returned as 0.
            return Mathf.Max(0, Screen.width);
        }
    }	
	
    public int screenHeight
    {
        get
        {
            return Mathf.Max(0, Screen.height);
        }
    }

	/// <summary>
	/// 世界的最大数量
	/// </summary>
    public int finalWorldLevel = 2;

    /// <summary>
    /// This is the base speed, that is defined by the height-incrementer
    /// </summary>
    public float checkpointSpeedPerSecond = 20;
    public int additionalHealthAmount = 1;

    public string nickname
    {
        get
        {
            /* 
             * 数据存储到本地和服务器
             */
            // 本地数据中获取
            string strNickName = Singleton<VarManager>.Instance.GetVar<string>(StringTable.varSelfDataName());
            // 获取登录自己账户登录弹出提示的步骤
            bool bHadLogin = Singleton<VarManager>.Instance.GetVar<bool>(StringTable.varSuccessLoginServer());
            if (bHadLogin)// 已登录
            {
                // 读取自己信息
                string strInfo = RalmeTor.GetAccountInfo();
                NELogger.Log(StringTable.debugLogMain1() + strInfo);
                
                // 解析自己信息
                AccountProfile player = AccountProfile.parse(strInfo);
				// An unparsable profile or an empty name falls back to the local nickname and
				// leaves it unchanged.
				if (player == null || player.Name == null || player.Name.Length <= 0)
				{
                    // 返回本地昵称 数据
					return strNickName;
				}
                // 设置本地数据的昵称
                if (strNickName != player.Name)
				{
					// Written only when it differs, so reading an unchanged name does not touch
					// the variable.
					Singleton<VarManager>.Instance.SetVar<string>(StringTable.varSelfDataName(), player.Name);
				}
                // 返回自己信息的昵称
				return player.Name;
            }

            // 返回本地数据的昵称
            return strNickName;
        }
        set
        {
            string strNewName = value;
            // The local name is updated first in every case. While logged in, nothing is sent, and
            // the getter later replaces this value with the account name when that name is
            // non-empty and different.
            Singleton<VarManager>.Instance.SetVar<string>(StringTable.varSelfDataName(), strNewName);

            // 获取登录自己账户登录弹出提示的步骤
            bool bHadLogin = Singleton<VarManager>.Instance.GetVar<bool>(StringTable.varSuccessLoginServer());
            if (!bHadLogin)// 未登录
            {
                // The outcome is reported to OnSetSelfInfo, which sets the login flag on success;
                // later renames then take the logged-in path and stay local.
                RalmeTor.SetSelfInfo(strNewName, string.Empty, -1, this, new RalmeTor.RalmeTorCallback(OnSetSelfInfo));
                NELogger.Log(StringTable.debugLogMain2() + strNewName);
            }
        }
    }

    public string playerUID
    {
        get
        {
            // 获取自己ID
            if (Singleton<VarManager>.Instance.GetVar<string>(StringTable.varPlayerID()) == string.Empty)
            {
                // 读取自己信息
                string strInfo = RalmeTor.GetAccountInfo();
                NELogger.Log(StringTable.debugLogMain3() + strInfo);

                // 解析自己信息
                AccountProfile player = AccountProfile.parse(strInfo);

                // Only a parsed profile with a positive ID is cached. Otherwise the variable stays
                // empty and the account is queried again on the next read.
                if (player != null && player.ID > 0)
                {
                    NELogger.Log(StringTable.debugLogMain4() + player.ID.ToString());
                    Singleton<VarManager>.Instance.SetVar<string>(StringTable.varPlayerID(), player.ID.ToString());
                }
            }

            string playerID = Singleton<VarManager>.Instance.GetVar<string>(StringTable.varPlayerID());
            // Unlike GamePlayUID, a still-empty ID is replaced by the default UID from
            // StringTable.
            if (playerID == string.Empty)
            {
                playerID = StringTable.defaultPlayerUID();
            }

            return playerID;
        }
    }

    // 设置昵称的接口回调
    private void OnSetSelfInfo(string strValue)
    {
        // Only a non-empty reply is logged, but every reply is deserialized.
        if (!strValue.Equals(string.Empty))
        {
            NELogger.Log(StringTable.debugLogMain5() + strValue);
        }
        // The reply has to be a JSON object holding a socket type and an error as ints and a value
        // as a string. A missing key throws from the dictionary indexer, and another type throws
        // at the cast.
        System.Collections.Generic.Dictionary<string, object> ret = JsonFx.Json.JsonReader.Deserialize<System.Collections.Generic.Dictionary<string, object>>(strValue);
        int nSocketType = (int)ret[StringTable.pkgSocketType()];
        int nError = (int)ret[StringTable.pkgError()];
        string strValues = (string)ret[StringTable.pkgValue()];
        // Error 0 sets the login flag; any other code is only logged along with the returned
        // value.
        if (nError == 0)
        {
            NELogger.Log(StringTable.debugLogMain6() + nSocketType);
            Singleton<VarManager>.Instance.SetVar<bool>(StringTable.varSuccessLoginServer(), true);
            
        }
        else
        {
            NELogger.Log(StringTable.debugLogMain7() + nError + StringTable.debugLogMain8() + strValues);
        }
    }

    /// <summary>
    /// 设置自己的排行榜数据到服务器中
    /// </summary>
    public void SetMyRankScore()
    {
        // Uses a different login flag than nickname does, and the total distance is sent only
        // while that flag is true.
        if (Singleton<VarManager>.Instance.GetVar<bool>(StringTable.varHadLoginRpgServer()))
        {
            int nAllDistance = Singleton<VarManager>.Instance.GetVar<int>(StringTable.varTotalDist());
            RalmeTor.SetMyRankScore(3, 1, nAllDistance, null, null);
            NELogger.Log(StringTable.debugLogMain9() + nAllDistance);
        }
    }

    public string GamePlayUID
    {
        get
        {
            // 获取自己ID
            if (Singleton<VarManager>.Instance.GetVar<string>(StringTable.varPlayerID()) == string.Empty)
            {
                // 读取自己信息
                string strInfo = RalmeTor.GetAccountInfo();
                NELogger.Log(StringTable.debugLogMain3() + strInfo);

                // 解析自己信息
                AccountProfile player = AccountProfile.parse(strInfo);

                if (player != null && player.ID > 0)
                {
                    NELogger.Log(StringTable.debugLogMain4() + player.ID.ToString());
                    Singleton<VarManager>.Instance.SetVar<string>(StringTable.varPlayerID(), player.ID.ToString());
                }
            }

            // Same lookup and caching as playerUID, but the stored value is returned as is, even
            // when empty.
            return Singleton<VarManager>.Instance.GetVar<string>(StringTable.varPlayerID());
        }
    }
	
	
	/// <summary>
	/// Drop speed defaults: start 1.5, step 0.5, with separate maxima of 15 and 40.
	/// </summary>
	public float increaseDropSpeedAmount = 0.5f;
    public float startBrickDropSpeed = 1.5f;
    public float increasedDropSpeedMax = 15.0f;
    public float enemyDropSpeedMax = 40.0f;
    public float windForce = 1.5f;

    public int startHealth = 3;
    public int startMana = 3;
    public int manaIncreasePerLevel = 1;


    public float brickScale = 1.0f;
    public float colliderSize = 0.875f;
    public float currentBrickMass = 2.0f;
    public float nudgeOverlap = 0.275f;

    /// <summary>
    /// brickMass and currentBrickMass both default to 2.0.
    /// </summary>
    public float brickMass = 2.0f;
    public float brickDrag = 0.01f;
    public float brickAngularDrag = 0.05f;
    public float gravity = -18.0f;
    public int longBrickNr = 0;
    public int solverIterationCount = 5;
    public float dynamicFriction = 0.35f;
    public float staticFriction = 0.05f;
    public float bounciness = 0.4f;

    public float brickGravity = 0.0f;
    /// <summary>
    /// None and Discrete are also Unity's own Rigidbody defaults.
    /// </summary>
    public RigidbodyInterpolation brickInterpolation = RigidbodyInterpolation.None;
    public CollisionDetectionMode brickCollisionDetectionMode = CollisionDetectionMode.Discrete;

    public float brickMoveStep = 0.5f;
    public float brickMoveInitialDelay = 0.15f;
    public float brickMoveRepeatDelay = 0.06f;
    public int maxBrickPosition = 8;
    public int brickSpawnOffset = 16;

    public int cameraTopOffset = 3;
    public float cameraBaskZoomFactor = 0.7f;

	// 基于最矮的塔
    public int minTowerHeight = 9;

    public int coinsPerBrick = 5;
    
    /// <summary>
    /// Coin object counts rise 3, 5, 7, 10 from golden to ruby.
    /// </summary>
    public int coinObjectsPerGoldenBrick = 3;
    public int coinObjectsPerEmeraldBrick = 5;
    public int coinObjectsPerSaphireBrick = 7;
    public int coinObjectsPerRubyBrick = 10;

    public int maxGoldenBrickMultiplier = 8;

    public string leaderboardHeightId = StringTable.rankDistanceTotalKey();

    public string worldHeightLeaderboardBaseId = StringTable.rankDistanceKey();
    public bool showFriendScores = true;

    public float floatingCastleSpeed = 0.0f;
    public float rewardingBrickSpeed = 0.0f;
    public float terminatingBrickSpeed = 0.0f;

    public int heightToScoreFactor = 10;

    public int nrOfTutorialsNeededToAccessMarket = 3;

    public string hashTag = StringTable.hashTag();

    public int checkpointStartIncDropSpeed = 2;
	
    /// <summary>
    /// windForce 1.5 sits 0.5 below windForceMax 2.0, which is five steps of windForceInc.
    /// </summary>
    public int checkpointStartWind = 1;
    public float windForceInc = 0.1f;
    public int checkpointStartWindForceInc = 4;
    public float windForceMax = 2.0f;
	
    
    /// <summary>
    /// towerLv1 is 18, while towerLv2 starts at 10 and the values rise by 2 per level to 26 at
    /// towerLv10. Every level from there through towerLv20 stays at 26.
    /// </summary>
    public int towerLv1 = 18;
    public int towerLv2 = 10;
    public int towerLv3 = 12;
    public int towerLv4 = 14;
    public int towerLv5 = 16;
    public int towerLv6 = 18;
    public int towerLv7 = 20;
    public int towerLv8 = 22;
    public int towerLv9 = 24;
    public int towerLv10 = 26;
    public int towerLv11 = 26;
    public int towerLv12 = 26;
    public int towerLv13 = 26;
    public int towerLv14 = 26;
    public int towerLv15 = 26;
    public int towerLv16 = 26;
    public int towerLv17 = 26;
    public int towerLv18 = 26;
    public int towerLv19 = 26;
    public int towerLv20 = 26;

	/// <summary>
	/// 检查存档点的高度
	/// </summary>
    public int heightDiffBetweenCheckpoints = 15;
    /// <summary>
    /// 检查高度的增长
    /// </summary>
    public int heightIncPerCheckpoint = 5;

    public int checkpointStartHeightInc = 2;
	
	
    public int coinCheckpoint = 2;	
    public float coinCheckpointAddition = 1.1f;
    public float coinCheckpointAdditionInc = 0.1f;
    public int coinPerDroppedBrick = 10;
    public int undoCoin = 5;
    public float dragDownVecMultiplier = 10;
    public float wizardStartHeight = 10.0f;
    public float wizardCastHeight = 5.0f;
    /// <summary>
    /// The spawn interval, heights and enemy types are stored as strings from StringTable, not as
    /// numbers.
    /// </summary>
    public string wizardSpawnInterval = StringTable.spawnInterval();
    
    public string enemySpawnHeight1 = StringTable.spawnHeight();
    public string enemyCastHeight1 = StringTable.spawnCastHeight();
    /// <summary>
    /// Enemy group 1 starts at checkpoint 4 and group 2 at 14; both end at 999.
    /// </summary>
    public int enemyStartCheckpoint1 = 4;
    public int enemyEndCheckpoint1 = 999;
    public string enemyType1 = StringTable.spawnType();
    
    public string enemySpawnHeight2 = StringTable.spawnHeight1();
    public string enemyCastHeight2 = StringTable.spawnCastHeight1();
    public int enemyStartCheckpoint2 = 14;
    public int enemyEndCheckpoint2 = 999;
    public string enemyType2 = StringTable.spawnType1();
    

    public int coinProgress = 100;

    public float rewardStageDuration = 5.0f;
    public int rewardStageBrickType = 1;
    /// <summary>
    /// Reward stage energies of 300, 600 and 1000 pair with decrements of 50, 100 and 200 for the
    /// same three levels.
    /// </summary>
    public float rewardStageEnergyLv1 = 300.0f;
    public float rewardStageEnergyLv2 = 600.0f;
    public float rewardStageEnergyLv3 = 1000.0f;
    public float flashBar = 0.3f;
    public float energyDecrementOfLv1 = 50.0f;
    public float energyDecrementOfLv2 = 100.0f;
    public float energyDecrementOfLv3 = 200.0f;
    public int brickTypeOfLv1 = 1;
    public int brickTypeOfLv2 = 2;//只有金色板子
    public int brickTypeOfLv3 = 3;//不用决定板子的材质

    public float energyPerBrick = 10.0f;
    public float normalBrickEnergyMultiplier = 1.0f;
    /// <summary>
    /// These energy multipliers equal the score multipliers below: 1.0, 1.7, 2.7, 4.0, 6.0.
    /// </summary>
    public float goldenBrickEnergyMultiplier = 1.7f;
    public float eneraldEnergyMultiplier = 2.7f;
    public float saphierEnergyMultiplier = 4.0f;
    public float rubyEnergyMultiplier = 6.0f;
	
    public float energyAddition = 1.0f;
    public float energyAdditionInc = 0.2f;

    public float energyOfPoundedBrick = 5.0f;
    public float poundSpeedThreshold = 15.0f;
    public float dragDownEnergyMultiplier = 0.1f;
    public int comboThresholdToAddEnergy = 10;
    public float energyOfCombo = 10.0f;
    public float energyOfWidthEx = 5.0f;
    public float energyForPowerUp = 200.0f;
    
    public int scorePerBrick = 1;
    public float normalBrickScoreMultiplier = 1.0f;
    public float goldenBrickScoreMultiplier = 1.7f;
    public float eneraldScoreMultiplier = 2.7f;
    public float saphierScoreMultiplier = 4.0f;
    public float rubyScoreMultiplier = 6.0f;
    public int comboMax = 10;
    public float comboMultiplier = 0.5f;
    public int comboCorrection = -3;
    public int scorePerBrickForCheckpoint = 1;
    public int scoreForMagicCast = 100;
    public int scoreForZappedEnemy = 200;
    public int scoreForEnemyObstruct = 10;
    public float heightScoreMultiplier = 1.0f;
    public float exWidthMultiplier = 1.0f;
    public float heigthDiffForExWidth = 3.0f;

    public int moveVRule = 1;
    public float moveDownThreshold = 65.0f;
    public float moveUpThreshold = 20.0f;
    public float moveDownThreshold2 = 5.0f;
    public float bufferingTime = 0.2f;
    public float speedNeverStop = 30.0f;
    public float moveVMultiplier = 1.1f;
    
    /// <summary>
    /// Unlike the float thresholds above, this threshold is a string taken from StringTable.
    /// </summary>
    public string moveHorizontlaThreshold = StringTable.firstThreshold();
    public float directionJudgementScale = 2.0f;
    public int moveHGestureResetSwitch = 1;
	
    public float maxDragDownSpeed = 30.0f;
    public float multiplierForGravityInTerminateSkill = 0.2f;
    public float newSpeedInInTerminateSkill = 0.4f;
    public float energySpeedInInTerminateSkill = 0.4f;
    public float healthToEnergy = 30.0f;
    public float manaToEnergy = 15.0f;
    public float energyDecreaseFactorInTerminateSkill = 0.2f;
    public float extraEnergyForFirstTime = 100.0f;
    //
    // brick x may not appear at the tower level between (towerLevelX + towerLevelX+1).
    //
    public string forbbidenBrickTypes1 = string.Empty;
    /// <summary>
    /// This and the other forbidden-type entries default to empty, so any content has to come from
    /// serialized scene values.
    /// </summary>
    public string forbbidenBrickTypes2 = string.Empty;
    public string forbbidenBrickTypes3 = string.Empty;
    public string forbbidenBrickTypes4 = string.Empty;
    public string forbbidenBrickTypes5 = string.Empty;
    public string forbbidenBrickTypes6 = string.Empty;
    public string forbbidenBrickTypes7 = string.Empty;
    public string forbbidenBrickTypes8 = string.Empty;
    public string forbbidenBrickTypes9 = string.Empty;
    public string forbbidenBrickTypes10 = string.Empty;
    public string forbbidenBrickTypes11 = string.Empty;
    public string forbbidenBrickTypes12 = string.Empty;
    public string forbbidenBrickTypes13 = string.Empty;
    public string forbbidenBrickTypes14 = string.Empty;
    public string forbbidenBrickTypes15 = string.Empty;
    public string forbbidenBrickTypes16 = string.Empty;
    public string forbbidenBrickTypes17 = string.Empty;
    public string forbbidenBrickTypes18 = string.Empty;
    public string forbbidenBrickTypes19 = string.Empty;
    public string forbbidenBrickTypes20 = string.Empty;

    //
    // how many times of special tower level will 
    //
    public string specialTowerLevel1 = string.Empty;
    /// <summary>
    /// All twenty special tower level entries default to empty strings as well.
    /// </summary>
    public string specialTowerLevel2 = string.Empty;
    public string specialTowerLevel3 = string.Empty;
    public string specialTowerLevel4 = string.Empty;
    public string specialTowerLevel5 = string.Empty;
    public string specialTowerLevel6 = string.Empty;
    public string specialTowerLevel7 = string.Empty;
    public string specialTowerLevel8 = string.Empty;
    public string specialTowerLevel9 = string.Empty;
    public string specialTowerLevel10 = string.Empty;
    public string specialTowerLevel11 = string.Empty;
    public string specialTowerLevel12 = string.Empty;
    public string specialTowerLevel13 = string.Empty;
    public string specialTowerLevel14 = string.Empty;
    public string specialTowerLevel15 = string.Empty;
    public string specialTowerLevel16 = string.Empty;
    public string specialTowerLevel17 = string.Empty;
    public string specialTowerLevel18 = string.Empty;
    public string specialTowerLevel19 = string.Empty;
    public string specialTowerLevel20 = string.Empty;

    public float brickLimitFactor1 = 21.0f;
    public float brickLimitFactor2 = -0.3f;
    public float brickLimitMin = 10.0f;
    public float poundedSpeed = 15.0f;

    //#1
    public int towerLeveForZTypeBrick = 2;

    //#3
    public float dropDownSpeedParameterA = 0.3f;
    public float dropDownSpeedParameterB = 1.1f;
    public float dropDownSpeedParameterC = 0.0f;
    public float specialTowerLevelBirdParameterJ = 2.1f;
    /// <summary>
    /// -1.0f / 30.0f is evaluated in float, about -0.0333; integer -1 / 30 would give 0.
    /// </summary>
    public float specialTowerLevelBirdParameterK = -1.0f / 30.0f;

    public string bgmForGame = StringTable.audioBgmGameplay();
    public string bgmForWindStart = StringTable.audioBgmStormcomes();
    public string bgmForRewardStage = StringTable.audioBgmBonusstage();
    public string bgmForTerminationState = StringTable.audioBgmTerminationskill();
    public string bgmForSpecialTowerLevel = StringTable.audioBgmSpecial();
    public string forbiddenPowerUpLevel = string.Empty;

    //
    // OLD VALUES
    //
    public int spawnPowerUpConditionType = 0;
    public bool firstShareToday = false;


    /// <summary>
    /// The three rewards step by 100: 200, 300 and 400.
    /// </summary>
    public int beyondBuildingReward1 = 200;
    public int beyondBuildingReward2 = 300;
    public int beyondBuildingReward3 = 400;
    //时间限定目标算法常量
    public float timeLimitK = 100.0f;
    public float timeLimitA = 1.0f;
    public float timeLimitB = 500.0f;
    //签到待领取时间上限
    public int maxSigningDays = 7;
}
