namespace Audio
{
	/// <summary>
	/// Registered without a clip (r&lt;T&gt;), and the code names none for a cast, so it plays nothing.
	/// </summary>
	public class CastAudioEffect : AudioEffect
	{
		protected override void _PlayClip()
		{
		}
	}
}
