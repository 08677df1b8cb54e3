namespace Shop
{
	// The obfuscated name XPosIndicator calls AlphaHelper by.
	public class q : AlphaHelper
	{
	}
}
