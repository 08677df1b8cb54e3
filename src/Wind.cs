/*
 * Wind event that, while started, pushes every brick except the current one with a force that
 * swings smoothly between zero and full strength. It also speeds the WindEffect particles along z
 * in step with that force. Starting finds the particle system by name, sets an 8-second duration
 * and announces WIND_START. The duration counts down in FixedUpdate and stops the event at zero
 * unless autoStart is set; with autoStart, Start schedules a debug initialization after 3 seconds.
 */
using App.Definitions;
using UnityEngine;

public class Wind : InGameEvent
{
	private float _startTime;

	private float _duration; // allows wind to blow for a short period, if user chooses so.

	public float horizontalForce = 8;
	public float verticalForce = 10;
	public bool autoStart;

	private ParticleSystem _windEffectParticles;

	// Use this for initialization
	void Start()
	{
		if (autoStart)
		{
			Invoke("_DebugInitialize", 3.0f);
		}
	}

	protected override void _StartEvent()
	{
		base._StartEvent();
	
		_windEffectParticles = GameObject.Find("WindEffect").GetComponent<ParticleSystem>();
		
		_duration = 8;
		// Offsetting the start by pi/2 makes sin(time - start) begin at -1. The multiplier (sin +
		// 1) / 2 therefore starts at 0 and peaks at 1 about pi seconds later.
		_startTime = Time.time + Mathf.PI / 2;

		Singleton<EventManager>.Instance.DispatchEvent(new EffectEvent(EffectEvent.WIND_START, null));
	}
	
	protected override void _StopEvent(bool wasInterrupted)
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.DispatchEvent(new EffectEvent(EffectEvent.WIND_STOP, null));
		}
	}

	private void FixedUpdate()
	{
		if (_started)
		{
			float _currentForceMultiplier = (Mathf.Sin(Time.time - _startTime) + 1) / 2;
			ParticleSystem.Particle[] particles = new ParticleSystem.Particle[_windEffectParticles.particleCount];
			int allocParticles = _windEffectParticles.GetParticles(particles);
	
			for (int i = 0; i < allocParticles; i++)
			{
				Vector3 position = particles[i].velocity;
				// Example: at multiplier 0.5, a particle of size 2 gets a z velocity of 0.5 * 10 *
				// 2 + 0.2 = 10.2.
				position.z = _currentForceMultiplier * 10 * particles[i].size + 0.2f;
				particles[i].velocity = position;
			}
			_windEffectParticles.SetParticles(particles, particles.Length);
			
			// Apply wind effect
			foreach (Brick brick in Singleton<BrickManager>.Instance.bricks)
			{
				if (brick != Singleton<BrickManager>.Instance.currentBrick)
				{
					brick.gameObject.rigidbody.AddForce(new Vector3(_currentForceMultiplier * horizontalForce, _currentForceMultiplier * verticalForce, 0));
				}
			}
			
			_duration -= Time.deltaTime;
			if (_duration <= 0 && ! autoStart)
			{
				Stop(true);
			}
		}
	}
}
