/*
 * Audio effect that plays its clip with AudioEffect's behaviour unchanged.
 */
namespace Audio
{
	public class BrickPlacedAudioEffect : AudioEffect
	{
	}
}
