/// <summary>
/// Language ids of the checkpoint message.
/// </summary>
public static class LanguageKey
{
	public const string CHECKPOINT_MESSAGE_TITLE = "CHECKPOINT_MESSAGE_TITLE";
	public const string CHECKPOINT_MESSAGE_HASHMAP_MESSAGE = "CHECKPOINT_MESSAGE_HASHMAP_MESSAGE";
	public const string CHECKPOINT_COIN_GET_MESSAGE = "CHECKPOINT_COIN_GET_MESSAGE";
}
