/// <summary>
/// One prefab key whose value repeats its own constant name.
/// </summary>
public static class Prefabs
{
	public const string SHOP_LIST_BLANK_BUFFER = "SHOP_LIST_BLANK_BUFFER";
}
