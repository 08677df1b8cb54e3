/*
 * Completes a mission goal once the string var holds any listed tag, checking at Initialize and on
 * each change event of that var.
 */
using System.Collections.Generic;
using Authentication;

namespace Conditions
{
	/// <summary>
	/// Met once a string var takes one of the tags, such as a hat worn.
	/// </summary>
	public class TagGoal : MissionGoal
	{
		private string _varName;
		private List<string> _tags;
		private string _description;

		public TagGoal(string varName, List<string> tags, string description, string id = null) : base(id)
		{
			_varName = varName;
			_tags = tags;
			_description = description;
		}

		public string description
		{
			get { return _description; }
		}

		public override void Initialize(LevelResult otherParent)
		{
			base.Initialize(otherParent);
			Singleton<EventManager>.Instance.AddEventListener(_varName, _HandleVarChange);
			// Checks at once, so a tag already set before Initialize completes the goal.
			_HandleVarChange(null);
		}

		private void _HandleVarChange(EventData e)
		{
			// The isCompleted guard stops repeat completions; leaving the tags later does not undo
			// one.
			if (!isCompleted && _tags.Contains(Singleton<VarManager>.Instance.GetVarString(_varName)))
			{
				_TargetCompleted();
			}
		}
	}
}
