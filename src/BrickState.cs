/// <summary>
/// Brick state names given to Brick.ChangeState by the dash item and the large-brick stage.
/// </summary>
public static class BrickState
{
	public const string DASH = "DASH";
	public const string STICKING = "STICKING";
}
