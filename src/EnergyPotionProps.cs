/*
 * Energy potion power-up. After the base Props flow spends a charge or 2000 gold, it adds 600
 * energy to the reward stage and dispatches a VIP level update event; _PostLog records the gold
 * spend when the charge count had run out.
 */
using App.Definitions;
using Game.Progression;

public class EnergyPotionProps : Props
{
	private const int goldAmount = 2000;
	private const float energyAmount = 600;

	// Use this for initialization
	void Start ()
	{
		_varName = VarName.PROPS_ENERGY;
		_payName = VarName.GOLD;
		_payNumber = goldAmount;
	}

	public override void UseTool()
	{
		base.UseTool();

		Singleton<RewardStage>.Instance.AddEnergy(energyAmount, true);
		
		Singleton<EventManager>.Instance.DispatchEvent(new ItemEvent(ItemEvent.VIP_LEVEL_UPDATE, null));
	}

	protected override void _PostLog()
	{
		NELogger.Log("GoldChange Dash :" + _payNumber);
		Singleton<LogUtil>.Instance.SaveGoldChangeInfo(VarName.ITEM_POTION_ENERGY, _payNumber, Singleton<VarManager>.Instance.GetVar<int>(VarName.GOLD));
		Singleton<HttpBusiness>.Instance.PostGoldChangeInfo();
	}
}
