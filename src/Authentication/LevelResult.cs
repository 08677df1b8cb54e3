/*
 * Combines a set of progress targets into one level outcome. It counts as completed when every
 * target reports completed, and its progress is the mean of the targets' progress. Targets push
 * completion and failure to it through events: on a completion it rechecks all targets and raises
 * Completed, and any target failure raises Failed at once. Unless reverting to failed is allowed,
 * it stops listening to every target once complete.
 */
using System;
using System.Collections.Generic;
using Commands;

namespace Authentication
{
	public class LevelResult : MenuItem
	{
		#region Public Events

		public event Action<LevelResult> Completed;
		public event Action<LevelResult> Failed;

		#endregion


		#region Public Properties

		public bool isCompleted { get { return _GetIsCompleted(); } set { _SetIsCompleted(value); } }
		public float progress { get { return _GetProgress(); } set { _SetProgress(value); } }

		public bool canRevertToFailed { get { return _canRevertToFailed; } }

		public ProgressTarget[] targets { get { return _targets.ToArray(); } }

		#endregion


		#region Private Variables

		private bool _canRevertToFailed;

		private List<ProgressTarget> _targets;

		#endregion


		#region Public Methods

		public LevelResult(string id, bool canRevertToFailed = false) : base(id)
		{
			_targets = new List<ProgressTarget>();
			_canRevertToFailed = canRevertToFailed;
		}

		public void AddTarget(ProgressTarget otherTarget)
		{
			// Handlers are attached before Initialize so that a target which resolves during
			// initialisation still reaches this result.
			_AddTargetEventHandlers(otherTarget);
			_targets.Add(otherTarget);
			otherTarget.Initialize(this);
		}

		#endregion


		#region Protected Methods

		protected virtual void _AddTargetEventHandlers(ProgressTarget otherTarget)
		{
			otherTarget.targetCompleted += _HandleTargetCompleted;
			otherTarget.targetFailed += _HandleTargetFailed;
		}

		protected virtual void _RemoveTargetEventHandlers(ProgressTarget otherTarget)
		{
			otherTarget.targetCompleted -= _HandleTargetCompleted;
			otherTarget.targetFailed -= _HandleTargetFailed;
		}

		protected void _OnCompleted()
		{
			if (Completed != null)
			{
				Completed(this);
			}
		}

		protected void _HandleTargetCompleted(ProgressTarget otherTarget)
		{
			if (isCompleted)
			{
				// Keeping the handlers when reverting is allowed lets a later target failure still
				// raise Failed.
				if (!_canRevertToFailed)
				{
					foreach (ProgressTarget thisTarget in _targets)
					{
						_RemoveTargetEventHandlers(thisTarget);
					}
				}

				_OnCompleted();
			}
		}

		protected void _HandleTargetFailed(ProgressTarget otherTarget)
		{
			if (Failed != null)
			{
				Failed(this);
			}
		}

		protected virtual bool _GetIsCompleted()
		{
			foreach (ProgressTarget thisTarget in _targets)
			{
				if (!thisTarget.isCompleted)
				{
					return false;
				}
			}

			// An empty target list counts as completed.
			return true;
		}

		protected virtual void _SetIsCompleted(bool value)
		{
		}

		protected virtual float _GetProgress()
		{
			float totalProgress = 0f;
			foreach (ProgressTarget thisTarget in _targets)
			{
				totalProgress += thisTarget.progress;
			}
			// Example: targets at 1.0 and 0.5 give 1.5 / 2 = 0.75.
			return totalProgress / _targets.Count;
		}

		protected virtual void _SetProgress(float value)
		{

		}

		#endregion
	}
}
