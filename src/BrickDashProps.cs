/*
 * A paid dash power-up. Using it goes through the base Props flow, which spends one stored charge
 * or, when none are left, 2000 gold. It then enlarges the current brick and subscribes to five
 * game events. While subscribed, every placed brick is switched into the dash state and every
 * newly spawned brick is enlarged. The dash timer variable is reset to 50 on use, on each
 * placement and at each checkpoint end. The subscriptions last until the shared TIME variable
 * passes 50 or the game ends; then _StopTool restores brick speed and removes them.
 */
using App.Definitions;
using G;
using Game.Progression;

public class BrickDashProps : Props
{
	/// <summary>
	/// Value written to the dash timer variable each time; it resets the timer rather than adding
	/// to it.
	/// </summary>
	private const float dashTime = 50f;
	/// <summary>
	/// Threshold on the shared TIME variable: once a TIME event finds it above 50, the tool stops.
	/// </summary>
	private const float durationTime = 50f;

	private const int goldAmount = 2000;

	// Use this for initialization
	void Start ()
	{
		_varName = VarName.PROPS_DASH;
		_payName = VarName.GOLD;
		_payNumber = goldAmount;
	}

	public override void UseTool()
	{	
		base.UseTool();

		// Each listener added here is removed in _StopTool; without that removal these handlers
		// would keep firing after the dash is over.
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_PLACED, _HandleBrickDashPlaced);
		Singleton<EventManager>.Instance.AddEventListener(VarName.TIME, _HandleTime);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CHECKPOINT_END, _HandleCheckPointEnd);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.END_GAME, _HandleEndGame);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
		
		Singleton<VarManager>.Instance.SetVar<float>(VarName.PROPS_DASH_TIME, dashTime);
		
		Singleton<BrickManager>.Instance.currentBrick.Enlarge();
	}

	private void _StopTool()
	{
		// Brick speed is restored before unsubscribing. The exists check skips removal when the
		// event manager singleton is not present.
		Singleton<BrickManager>.Instance.UpdateCurBrickSpeed();

		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_PLACED, _HandleBrickDashPlaced);
			Singleton<EventManager>.Instance.RemoveEventListener(VarName.TIME, _HandleTime);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CHECKPOINT_END, _HandleCheckPointEnd);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.END_GAME, _HandleEndGame);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.BRICK_SPAWNED, _HandleBrickSpawned);
		}
	}

	private void _HandleBrickDashPlaced (EventData e)
	{
		Brick brick = e.data as Brick;

		// Events whose data is not a Brick are ignored.
		if (brick == null)
		{
			return;
		}

		brick.ChangeState(BrickState.DASH, new BrickStateParams(3, 0, false));
		
		Singleton<VarManager>.Instance.SetVar<float>(VarName.PROPS_DASH_TIME, dashTime);
	}
	
	private void _HandleTime (EventData e)
	{
		float time = Singleton<VarManager>.Instance.GetVar<float>(VarName.TIME);
		if (time > durationTime)
		{
			_StopTool();
		}
		
	}

	private void _HandleCheckPointEnd (EventData e)
	{
		Singleton<VarManager>.Instance.SetVar<float>(VarName.PROPS_DASH_TIME, dashTime);
	}

	private void _HandleEndGame (EventData e)
	{
		_StopTool();
	}

	private void _HandleBrickSpawned (EventData e)
	{
		Brick brick = e.data as Brick;
		brick.Enlarge();
	}

	protected override void _PostLog()
	{
		NELogger.Log("GoldChange Dash :" + _payNumber);
		Singleton<LogUtil>.Instance.SaveGoldChangeInfo(VarName.ITEM_BRICK_DASH, _payNumber, Singleton<VarManager>.Instance.GetVar<int>(VarName.GOLD));
		Singleton<HttpBusiness>.Instance.PostGoldChangeInfo();
	}
}
