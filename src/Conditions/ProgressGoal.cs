/*
 * Completes a mission goal once the parent mission's world var reaches amount. Initialize reads
 * the world name from the parent, listens for that var and checks at once, so a goal already met
 * completes immediately.
 */
using Authentication;

namespace Conditions
{
	/// <summary>
	/// Met once the mission's world has at least amount levels done.
	/// </summary>
	public class ProgressGoal : MissionGoal
	{
		private int _amount;
		private string _worldName;

		public ProgressGoal(int amount, string id = null) : base(id)
		{
			_amount = amount;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			_worldName = ((Mission)otherParent).worldName;
			Singleton<EventManager>.Instance.AddEventListener(_worldName, _HandleVarChange);
			_HandleVarChange(null);
		}

		protected override float _GetProgress()
		{
			// A zero or negative amount reads as full progress, which also avoids dividing by
			// zero.
			if (isCompleted || _amount <= 0)
			{
				return 1f;
			}
			return (float)Singleton<VarManager>.Instance.GetVar<int>(_worldName) / _amount;
		}

		private void _HandleVarChange(EventData e)
		{
			if (!isCompleted && Singleton<VarManager>.Instance.GetVar<int>(_worldName) >= _amount)
			{
				_TargetCompleted();
			}
		}
	}
}
