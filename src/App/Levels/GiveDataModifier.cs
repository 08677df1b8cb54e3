namespace App.Levels
{
	/// <summary>
	/// Sets the var varName to value.
	/// </summary>
	public class GiveDataModifier<T> : LevelEffect
	{
		private T _value;

		public GiveDataModifier(string varName, T value) : base(varName)
		{
			_value = value;
		}

		public override void SetToTarget()
		{
			Singleton<VarManager>.Instance.SetVar<T>(varName, _value);
		}
	}
}
