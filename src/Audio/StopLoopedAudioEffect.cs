namespace Audio
{
	/// <summary>
	/// Stops the loop started under the same key.
	/// </summary>
	public class StopLoopedAudioEffect : AudioEffect
	{
		protected override void _PlayClip()
		{
			Singleton<AudioManager>.Instance.StopLoopingClip(_key);
		}
	}
}
