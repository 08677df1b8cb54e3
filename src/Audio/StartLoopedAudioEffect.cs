/*
 * Audio effect that starts its clip looping through AudioManager instead of once.
 */
namespace Audio
{
	public class StartLoopedAudioEffect : AudioEffect
	{
		protected override void _PlayClip()
		{
			Singleton<AudioManager>.Instance.PlayLoopingClip(_key, 0f, _pitch, _volume);
		}
	}
}
