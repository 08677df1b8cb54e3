namespace Game.Progression
{
	/// <summary>
	/// Which of a floor's two enemy spawns has happened.
	/// </summary>
	public enum EnemyLevel
	{
		ENEMY_LEVEL_NONE,
		ENEMY_LEVEL_1,
		ENEMY_LEVEL_2
	}
}
