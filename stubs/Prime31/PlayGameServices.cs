// Stand-in for Prime31's Play Game Services plugin (plain: the player is signed out)
public static class PlayGameServices
{
	public static bool isSignedIn()
	{
		return false;
	}
}
