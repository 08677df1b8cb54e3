using System.Collections.Generic;
using App.Definitions;
using G;

namespace Audio
{
	/// <summary>
	/// Starts the audio effects bound to an event when it is dispatched.
	/// </summary>
	public class AudioEffectManager : Singleton<AudioEffectManager>
	{
		private class Binding
		{
			public EffectDefinition effect;
			public string dataFilter;
			public List<string> excludedData;
		}

		private Dictionary<string, List<Binding>> _bindings = new Dictionary<string, List<Binding>>();
		private List<Effect> _currentEffects = new List<Effect>();

		/// <summary>
		/// With a dataFilter the effect plays only when the event data is that string; it does not
		/// play when the event data is one of excludedData.
		/// </summary>
		public void RegisterEffect(string eventName, EffectDefinition effect, string dataFilter = null, List<string> excludedData = null)
		{
			if (!_bindings.ContainsKey(eventName))
			{
				_bindings.Add(eventName, new List<Binding>());
			}
			Binding binding = new Binding();
			binding.effect = effect;
			binding.dataFilter = dataFilter;
			binding.excludedData = excludedData;
			_bindings[eventName].Add(binding);
		}

		/// <summary>
		/// Must be called after every effect is registered.
		/// </summary>
		public void Init()
		{
			foreach (string eventName in _bindings.Keys)
			{
				EventManager.Instance.AddEventListener(eventName, _HandleEvent);
			}
		}

		void OnDestroy()
		{
			if (EventManager.exists)
			{
				foreach (string eventName in _bindings.Keys)
				{
					EventManager.Instance.RemoveEventListener(eventName, _HandleEvent);
				}
			}
		}

		private void _HandleEvent(EventData e)
		{
			string data = e.data as string;
			foreach (Binding binding in _bindings[e.type])
			{
				if (binding.dataFilter != null && binding.dataFilter != data)
				{
					continue;
				}
				if (binding.excludedData != null && binding.excludedData.Contains(data))
				{
					continue;
				}

				// An overriding effect stops the effects still waiting to play.
				if (binding.effect.overrideCurrentEffect)
				{
					foreach (Effect current in _currentEffects.ToArray())
					{
						current.StopEffect();
						_HandleEffectCompleted(current);
					}
				}

				Effect effect = binding.effect.CreateEffect(gameObject);
				_currentEffects.Add(effect);
				effect.EffectCompleted += _HandleEffectCompleted;
				effect.StartEffect(e);
			}
		}

		private void _HandleEffectCompleted(Effect effect)
		{
			effect.EffectCompleted -= _HandleEffectCompleted;
			_currentEffects.Remove(effect);
			Destroy(effect);
		}
	}
}
