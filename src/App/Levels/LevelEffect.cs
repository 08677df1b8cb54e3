namespace App.Levels
{
	/// <summary>
	/// An effect a level or tutorial applies when it is reached: SetToTarget gives the var named
	/// varName its target value.
	/// </summary>
	public abstract class LevelEffect
	{
		public string varName;

		public LevelEffect(string varName)
		{
			this.varName = varName;
		}

		public abstract void SetToTarget();
	}
}
