/// <summary>
/// Two string constants for floating power-ups, each equal to its name.
/// </summary>
public static class Assets
{
	public const string POWER_UP_FLOATING = "POWER_UP_FLOATING";
	public const string POWER_UP_FLOATING_ENERGY = "POWER_UP_FLOATING_ENERGY";
}
