namespace g
{
	/// <summary>
	/// A statistic of how many times an event comes in a game.
	/// </summary>
	public class StatVariableCount : StatVariable
	{
		public StatVariableCount(string varName, string triggeredEvent, bool registerNonStatVar, bool onlyIfBigger) : base(varName, onlyIfBigger)
		{
			if (registerNonStatVar)
			{
				VarManager.Instance.RegisterVar(new ValueBox<int>(varName, 0));
				SaveDataManager.Instance.RegisterVar(varName);
			}
		}
	}
}
