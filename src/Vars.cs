/// <summary>
/// VarManager variable keys, each string equal to its constant's name; TutorialRefillManaStep, for
/// example, resets MANA to the settings' start mana.
/// </summary>
public static class Vars
{
	public const string FORCED_POWERUP_SPAWN = "FORCED_POWERUP_SPAWN";
	public const string GOD_MODE = "GOD_MODE";
	public const string HEADSTART_SECONDS_REMAINING = "HEADSTART_SECONDS_REMAINING";
	public const string LEVEL_NUMBER = "LEVEL_NUMBER";
	public const string MANA = "MANA";
	public const string MANA_USED_IN_GAME = "MANA_USED_IN_GAME";
	public const string POWERUP_MAX_INVENTORY = "POWERUP_MAX_INVENTORY";
	public const string REWARD_ANIMATING = "REWARD_ANIMATING";
}
