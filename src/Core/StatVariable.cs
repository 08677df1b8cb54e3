using App.Definitions;

namespace g
{
	/// <summary>
	/// A statistic kept in vars named after varName: the var itself (this game's value), + MAX,
	/// + CURRENT (the last game's result) and + TOTAL (all games, saved).
	/// </summary>
	public abstract class StatVariable
	{
		protected string varName;
		private bool _onlyIfBigger;

		public StatVariable(string varName, bool onlyIfBigger)
		{
			this.varName = varName;
			_onlyIfBigger = onlyIfBigger;
			VarManager.Instance.RegisterVar(new ValueBox<float>(varName + Constants.MAX, 0f));
			VarManager.Instance.RegisterVar(new ValueBox<float>(varName + Constants.CURRENT, 0f));
			VarManager.Instance.RegisterVar(new ValueBox<float>(varName + Constants.TOTAL, 0f));
			SaveDataManager.Instance.RegisterVar(varName + Constants.TOTAL);
		}

		public float GetStatValue(string key)
		{
			return VarManager.Instance.GetVar<float>(varName + key);
		}

		public void SetStatValue(string key, float value)
		{
			VarManager.Instance.SetVar<float>(varName + key, value);
		}

		public void SetStatValue(string key, int value)
		{
			VarManager.Instance.SetVar<float>(varName + key, value);
		}

		public void SetStatValue(int value)
		{
			VarManager.Instance.SetVar<int>(varName, value);
		}

		public void AddToStatValue(int amount)
		{
			VarManager.Instance.AddToVar<int>(varName, amount);
		}

		public void AddToStatValue(string key, int amount)
		{
			VarManager.Instance.AddToVar<float>(varName + key, amount);
		}

		/// <summary>
		/// At a game's end: the value under key becomes the game's result (only when bigger, if so
		/// registered), and is added to the total when addToTotal is set (counts add as they go).
		/// </summary>
		public void UpdateMaxValue(string key, bool addToTotal)
		{
			float value = GetStatValue(key);
			if (!_onlyIfBigger || value > GetStatValue(Constants.CURRENT))
			{
				SetStatValue(Constants.CURRENT, value);
			}
			if (addToTotal)
			{
				VarManager.Instance.AddToVar<float>(varName + Constants.TOTAL, value);
			}
		}
	}
}
