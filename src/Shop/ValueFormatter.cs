namespace Shop
{
	/// <summary>
	/// Turns a value into the text shown for it.
	/// </summary>
	public interface ValueFormatter
	{
		string format(object value);
	}
}
