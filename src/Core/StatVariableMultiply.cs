namespace g
{
	/// <summary>
	/// Keeps varName at the key var's value times amount.
	/// </summary>
	public class StatVariableMultiply
	{
		private string _key;
		private string _varName;
		private float _amount;

		public StatVariableMultiply(string key, string varName, float amount)
		{
			_key = key;
			_varName = varName;
			_amount = amount;
		}

		public void Multiply()
		{
			VarManager.Instance.SetVar<float>(_varName, VarManager.Instance.GetVar<float>(_key) * _amount);
		}
	}
}
