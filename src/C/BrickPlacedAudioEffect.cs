namespace C
{
	public class BrickPlacedAudioEffect : AudioEffect
	{
	}
}
