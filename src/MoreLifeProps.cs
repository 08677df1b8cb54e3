/*
 * Extra-life power-up, paid with one purchased yuanbao once charges run out. After the base Props
 * flow it dispatches ADD_LIFE, and _PostLog records the yuanbao spend.
 */
using App.Definitions;
using Game.Progression;

public class MoreLifeProps : Props
{
	const int requireYuanbao = 1;

	// Use this for initialization
	void Start ()
	{
		_varName = VarName.PROPS_MORE_LIFE;
		_payName = VarName.ITEM_YUANBAO_PURCHASED;
		_payNumber = requireYuanbao;
	}

	public override void UseTool()
	{
		base.UseTool();

		Singleton<EventManager>.Instance.DispatchEvent( new ItemEvent(ItemEvent.ADD_LIFE, null) );
	}
	
	protected override void _PostLog()
	{
		NELogger.Log("YuanbaoUse MoreLife :" + _payNumber);
		Singleton<LogUtil>.Instance.SaveYuanbaoUseInfo(VarName.ITEM_MORE_LIFE, _payNumber);
		Singleton<HttpBusiness>.Instance.PostYuanbaoUseInfo();
	}
}
