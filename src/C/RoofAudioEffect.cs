namespace C
{
	public class RoofAudioEffect : AudioEffect
	{
	}
}
