using Authentication;

namespace Conditions
{
	/// <summary>
	/// An objective that listens only while active: Initialize activates it.
	/// </summary>
	public abstract class AbstractObjective : ProgressTarget
	{
		public AbstractObjective(string id) : base(id)
		{
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Activate(0);
		}

		public virtual void Activate(int value)
		{
		}

		public virtual void DeActivate()
		{
		}

		public new virtual bool isCompleted()
		{
			return false;
		}

		protected override bool _GetIsCompleted()
		{
			return isCompleted();
		}
	}
}
