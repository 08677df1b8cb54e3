/// <summary>
/// One power-up key whose value repeats its own constant name.
/// </summary>
public static class Powerup
{
	public const string POWERUP_GAIN_ENERGY = "POWERUP_GAIN_ENERGY";
}
