using System;
using Authentication;

namespace g
{
	/// <summary>
	/// A condition that a LevelResult waits on. It reports each change of its state through
	/// targetCompleted and targetFailed.
	/// </summary>
	public abstract class ProgressTarget
	{
		public event Action<ProgressTarget> targetCompleted;
		public event Action<ProgressTarget> targetFailed;

		public string id;

		private bool _isCompleted;

		public ProgressTarget(string id)
		{
			this.id = id;
		}

		public bool isCompleted
		{
			get { return _GetIsCompleted(); }
		}

		public float progress
		{
			get { return _GetProgress(); }
		}

		public virtual void Initialize(LevelResult otherParent)
		{
		}

		protected virtual bool _GetIsCompleted()
		{
			return _isCompleted;
		}

		protected virtual float _GetProgress()
		{
			return isCompleted ? 1f : 0f;
		}

		protected void _TargetCompleted()
		{
			_isCompleted = true;
			if (targetCompleted != null)
			{
				targetCompleted(this);
			}
		}

		protected void _TargetFailed()
		{
			_isCompleted = false;
			if (targetFailed != null)
			{
				targetFailed(this);
			}
		}
	}
}
