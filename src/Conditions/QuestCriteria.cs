/*
 * Holds once MissionManager's finished-mission count reaches amount. It rechecks on each
 * STAR_EARNED event and once at Initialize, so a count already met completes immediately.
 */
using Authentication;

namespace Conditions
{
	/// <summary>
	/// Holds once at least amount missions have been finished.
	/// </summary>
	public class QuestCriteria : ProgressTarget
	{
		private int _amount;

		public QuestCriteria(int amount, string id = null) : base(id)
		{
			_amount = amount;
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(StarEvent.STAR_EARNED, _HandleMissionFinished);
			_HandleMissionFinished(null);
		}

		protected override bool _GetIsCompleted()
		{
			// Example: amount 3 with 3 missions finished holds, and amount 0 always holds.
			return Singleton<MissionManager>.Instance.finishedMissionCount >= _amount;
		}

		private void _HandleMissionFinished(EventData e)
		{
			if (isCompleted)
				_TargetCompleted();
		}
	}
}
