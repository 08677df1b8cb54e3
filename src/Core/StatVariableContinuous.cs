namespace g
{
	/// <summary>
	/// A statistic of a var's highest value in a game.
	/// </summary>
	public class StatVariableContinuous : StatVariable
	{
		public StatVariableContinuous(string varName, bool registerNonStatVar, bool onlyIfBigger) : base(varName, onlyIfBigger)
		{
			if (registerNonStatVar)
			{
				VarManager.Instance.RegisterVar(new ValueBox<float>(varName, 0f));
				SaveDataManager.Instance.RegisterVar(varName);
			}
		}
	}
}
