namespace Game.Progression
{
	/// <summary>
	/// An enemy and its weight in the weighted pick.
	/// </summary>
	public struct EnemyChanceStruct
	{
		public int chance;
		public UnlockableVar enemy;
	}
}
