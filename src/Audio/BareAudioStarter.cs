using App.Definitions;

namespace Audio
{
	/// <summary>
	/// Audio effect that is given no clip; the effect type chooses for itself.
	/// </summary>
	public class BareAudioStarter<T> : EffectDefinition<T> where T : AudioEffect
	{
		public BareAudioStarter() : base(null, false)
		{
		}
	}
}
