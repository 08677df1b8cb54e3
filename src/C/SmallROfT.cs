using App.Definitions;

namespace C
{
	/// <summary>
	/// Audio effect that is given no clip; the effect type chooses for itself.
	/// </summary>
	public class r<T> : EffectDefinition<T> where T : AudioEffect
	{
		public r() : base(null, false)
		{
		}
	}
}
