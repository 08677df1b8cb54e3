namespace Audio
{
	/// <summary>
	/// Event names the audio listens to, the same as the power-up events dispatch.
	/// </summary>
	public static class AudioEvents
	{
		public const string INIT = "INIT";
		public const string MINIBASE_SPAWNED = MinibaseSpawnedEvent.MINIBASE_SPAWNED;
		public const string BIRD_SPAWNED = "BIRD_SPAWNED";
		public const string MINIBASE_VINE_PIECE_SPAWNED = PowerUpEvent.MINIBASE_VINE_PIECE_SPAWNED;
		public const string MINIBASE_VINE_TOP_SPAWNED = PowerUpEvent.MINIBASE_VINE_TOP_SPAWNED;
		public const string EXTRA_MANA = PowerUpEvent.EXTRA_MANA;
	}
}
