/*
 * Score power-up, paid with two purchased yuanbao when charges run out. After the base Props flow
 * it dispatches INCREASE_SCORE and adds 1 to the SCORE_AVAIL float variable; _PostLog records the
 * yuanbao spend.
 */
using App.Definitions;
using Game.Progression;

public class ScoreProps : Props
{
	const int numberOfYuanbaoForScore = 2;

	// Use this for initialization
	void Start ()
	{
		_varName = VarName.PROPS_SCORE;
		_payName = VarName.ITEM_YUANBAO_PURCHASED;
		_payNumber = numberOfYuanbaoForScore;
	}

	void OnDestroy ()
	{
	}

	public override void UseTool()
	{
		base.UseTool();

		Singleton<EventManager>.Instance.DispatchEvent(new ItemEvent(ItemEvent.INCREASE_SCORE, null) );
		Singleton<VarManager>.Instance.AddToVar<float>(VarName.SCORE_AVAIL, 1);
	}

	protected override void _PostLog()
	{
		NELogger.Log("YuanbaoUse MoreLife :" + _payNumber);
		Singleton<LogUtil>.Instance.SaveYuanbaoUseInfo(VarName.ITEM_MORE_LIFE, _payNumber);
		Singleton<HttpBusiness>.Instance.PostYuanbaoUseInfo();
	}
}
