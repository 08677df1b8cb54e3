namespace Conditions
{
	/// <summary>
	/// One goal of a mission. Reset starts it over when a repeatable mission comes round again.
	/// </summary>
	public abstract class MissionGoal : ProgressTarget
	{
		public MissionGoal(string id) : base(id)
		{
		}

		public virtual void Reset()
		{
			_TargetFailed();
		}
	}
}
