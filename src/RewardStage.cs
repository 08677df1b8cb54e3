using UnityEngine;
using App.Definitions;
using App.Levels;
using Game.Progression;
using Strings;

/// <summary>
/// The energy meter and its reward stage. Placed bricks, long combos and wide placements fill the
/// energy; from the first level on, the energy button enters the stage. While the energy drains,
/// every new brick is a golden brick of the level the stage was entered at, which pays its coins
/// and score when placed, and the round can't be lost. The reward-stage state that follows game
/// over (or an accomplished task) runs the same on what is left, the health and mana turned into
/// energy, and then shows the results.
/// </summary>
public class RewardStage : Singleton<RewardStage>
{
	private float _energy;
	private float _raisingEnergy;
	private float _drainPerSecond;
	private bool _raiseEnergy;
	private bool _rewarding;
	private bool _terminating;
	private bool _paused;
	private int _rewardStageBrickType;

	public bool rewarding
	{
		get { return _rewarding; }
	}

	public bool terminating
	{
		get { return _terminating; }
	}

	public bool inStage
	{
		get { return _rewarding || _terminating; }
	}

	/// <summary>
	/// True while energy just added is still rising into the meter.
	/// </summary>
	public bool raiseEnergy
	{
		get { return _raiseEnergy; }
	}

	public bool canEnterStage
	{
		get { return !inStage && stageLevel >= StageLevel.LV1; }
	}

	/// <summary>
	/// The highest level the energy has reached; below the first it is 0 (no level).
	/// </summary>
	public StageLevel stageLevel
	{
		get
		{
			SettingsManager settings = Singleton<SettingsManager>.Instance;
			if (_energy >= settings.rewardStageEnergyLv3)
			{
				return StageLevel.LV3;
			}
			if (_energy >= settings.rewardStageEnergyLv2)
			{
				return StageLevel.LV2;
			}
			if (_energy >= settings.rewardStageEnergyLv1)
			{
				return StageLevel.LV1;
			}
			return (StageLevel)0;
		}
	}

	public int rewardStageBrickType
	{
		get { return _rewardStageBrickType; }
	}

	void Awake()
	{
		_rewardStageBrickType = Singleton<SettingsManager>.Instance.rewardStageBrickType;
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, _HandleStartGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, _HandleEndGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, _HandleBrickPlaced);
		Singleton<EventManager>.Instance.AddEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, _HandleStartGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, _HandleEndGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, _HandleBrickPlaced);
			Singleton<EventManager>.Instance.RemoveEventListener(StateChangeEvent.CHANGE, _HandleStateChange);
		}
	}

	void Update()
	{
		if (!inStage || _paused || Singleton<GameManager>.Instance.paused)
		{
			return;
		}
		_SetEnergy(_energy - _drainPerSecond * Time.deltaTime);
		if (_energy > 0)
		{
			return;
		}
		if (_rewarding)
		{
			_ExitRewardStage();
		}
		else
		{
			_ExitTermination();
		}
	}

	public void SetFullEnergy()
	{
		_SetEnergy(Singleton<SettingsManager>.Instance.rewardStageEnergyLv3);
	}

	/// <summary>
	/// raise lets the energy rise into the meter over the settings' flashBar seconds, shown ahead
	/// by the meter's virtual liquid; otherwise it is in at once.
	/// </summary>
	public void AddEnergy(float amount, bool raise)
	{
		if (!raise)
		{
			_SetEnergy(_energy + amount);
			return;
		}
		_raisingEnergy += amount;
		_raiseEnergy = true;
		_ShowRaisingEnergy(Mathf.Min(_energy + _raisingEnergy, Singleton<SettingsManager>.Instance.rewardStageEnergyLv3));
		CancelInvoke("_EndRaise");
		Invoke("_EndRaise", Singleton<SettingsManager>.Instance.flashBar);
	}

	public void AddEnergyForCombo(int comboCount)
	{
		if (!inStage && comboCount >= Singleton<SettingsManager>.Instance.comboThresholdToAddEnergy)
		{
			AddEnergy(Singleton<SettingsManager>.Instance.energyOfCombo, false);
		}
	}

	public void AddEnergyForWidthEx(int exWidth)
	{
		if (!inStage && exWidth > 0)
		{
			AddEnergy(Singleton<SettingsManager>.Instance.energyOfWidthEx * exWidth, false);
		}
	}

	public void EnterRewardStage()
	{
		if (!canEnterStage)
		{
			return;
		}
		_rewarding = true;
		_StartDraining(stageLevel);
		Singleton<AudioManager>.Instance.PlayMusic(Singleton<SettingsManager>.Instance.bgmForRewardStage, 1f);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.REWARD_STAGE_ENTER, stageLevel));
	}

	public void Pause()
	{
		_paused = true;
	}

	public void Resume()
	{
		_paused = false;
	}

	private void _EndRaise()
	{
		_raiseEnergy = false;
		float amount = _raisingEnergy;
		_raisingEnergy = 0;
		_SetEnergy(_energy + amount);
		_ShowRaisingEnergy(0);
	}

	/// <summary>
	/// The stage drains at its level's decrement per second; its bricks are of its level's type.
	/// </summary>
	private void _StartDraining(StageLevel level)
	{
		SettingsManager settings = Singleton<SettingsManager>.Instance;
		switch (level)
		{
		case StageLevel.LV3:
			_drainPerSecond = settings.energyDecrementOfLv3;
			_rewardStageBrickType = settings.brickTypeOfLv3;
			break;
		case StageLevel.LV2:
			_drainPerSecond = settings.energyDecrementOfLv2;
			_rewardStageBrickType = settings.brickTypeOfLv2;
			break;
		default:
			_drainPerSecond = settings.energyDecrementOfLv1;
			_rewardStageBrickType = settings.brickTypeOfLv1;
			break;
		}
	}

	private void _ExitRewardStage()
	{
		_rewarding = false;
		Singleton<AudioManager>.Instance.PlayMusic(Singleton<SettingsManager>.Instance.bgmForGame, 1f);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.REWARD_STAGE_EXIT, null));
	}

	/// <summary>
	/// Game over, or the task done: what is left of the health and mana becomes energy, which the
	/// termination stage drains by energyDecreaseFactorInTerminateSkill of the full meter per second
	/// before the results. With none the results follow on the next frame, after this state change.
	/// </summary>
	private void _EnterTermination()
	{
		SettingsManager settings = Singleton<SettingsManager>.Instance;
		_rewarding = false;
		_SetEnergy(_energy
			+ Singleton<VarManager>.Instance.GetVar<int>(Constant._HEALTH) * settings.healthToEnergy
			+ Singleton<VarManager>.Instance.GetVar<int>(Vars.MANA) * settings.manaToEnergy);
		if (_energy <= 0)
		{
			Invoke("_ShowResults", 0);
			return;
		}
		_terminating = true;
		_StartDraining(stageLevel);
		_drainPerSecond = settings.rewardStageEnergyLv3 * settings.energyDecreaseFactorInTerminateSkill;
		Singleton<AudioManager>.Instance.PlayMusic(settings.bgmForTerminationState, 1f);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.TERMINATION_STAGE_ENTER, null));
	}

	private void _ExitTermination()
	{
		_terminating = false;
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.TERMINATION_STAGE_EXIT, null));
		_ShowResults();
	}

	private void _ShowResults()
	{
		Singleton<StateManager>.Instance.state = Constant._BASK_STATE;
	}

	/// <summary>
	/// The meter, when the scene has one, shows the energy and its level.
	/// </summary>
	private void _SetEnergy(float energy)
	{
		_energy = Mathf.Clamp(energy, 0, Singleton<SettingsManager>.Instance.rewardStageEnergyLv3);
		EnergyProgressController bar = (EnergyProgressController)FindObjectOfType(typeof(EnergyProgressController));
		if (bar != null)
		{
			bar.UpdateProgress(_energy / Singleton<SettingsManager>.Instance.rewardStageEnergyLv3, stageLevel);
		}
	}

	private void _ShowRaisingEnergy(float energy)
	{
		EnergyProgressController bar = (EnergyProgressController)FindObjectOfType(typeof(EnergyProgressController));
		if (bar != null)
		{
			bar.SetVirtualLiquitHeightByEnergy(energy);
		}
	}

	/// <summary>
	/// A new round starts with no energy, and its first continue (EndGameDialog) costs one diamond.
	/// </summary>
	private void _HandleStartGame(EventData e)
	{
		CancelInvoke("_EndRaise");
		_raiseEnergy = false;
		_raisingEnergy = 0;
		_rewarding = false;
		_terminating = false;
		_paused = false;
		_SetEnergy(0);
		Singleton<VarManager>.Instance.SetVar<int>(AppKeyConstant.VAR_KEY_USER_DIAMOND, 1);
	}

	private void _HandleEndGame(EventData e)
	{
		if (_rewarding)
		{
			_ExitRewardStage();
		}
		_terminating = false;
	}

	private void _HandleStateChange(EventData e)
	{
		if ((e as StateChangeEvent).stateName == Constant._REWARD_STAGE_STATE)
		{
			_EnterTermination();
		}
	}

	/// <summary>
	/// In the stage each new brick turns golden, as a golden power-up turns it, at the level below
	/// the stage's brick type (type 1 golden, 2 emerald, 3 sapphire).
	/// </summary>
	private void _HandleBrickSpawned(EventData e)
	{
		Brick brick = e.data as Brick;
		if (inStage && brick != null)
		{
			brick.ChangeState(StringTable.yA(), new LevelData(_rewardStageBrickType - 1));
		}
	}

	/// <summary>
	/// Outside the stage each placed brick adds energyPerBrick, times the golden level's energy
	/// multiplier when it carries one.
	/// </summary>
	private void _HandleBrickPlaced(EventData e)
	{
		Brick brick = e.data as Brick;
		if (inStage || brick == null)
		{
			return;
		}
		SettingsManager settings = Singleton<SettingsManager>.Instance;
		float multiplier = settings.normalBrickEnergyMultiplier;
		LevelData data = brick.stateData as LevelData;
		if (data != null)
		{
			switch (data.level)
			{
			case 0:
				multiplier = settings.goldenBrickEnergyMultiplier;
				break;
			case 1:
				multiplier = settings.eneraldEnergyMultiplier;
				break;
			case 2:
				multiplier = settings.saphierEnergyMultiplier;
				break;
			case 3:
				multiplier = settings.rubyEnergyMultiplier;
				break;
			}
		}
		AddEnergy(settings.energyPerBrick * multiplier, false);
	}
}
