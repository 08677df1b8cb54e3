using System.Collections.Generic;

namespace App.Levels
{
	/// <summary>
	/// A tutorial of the menus; its kind adds no steps, so it ends as soon as it runs.
	/// </summary>
	public class QuestTutorial : Tutorial
	{
		public QuestTutorial(string id, List<ProgressTarget> conditions = null)
			: base(id, conditions, null, false)
		{
			inMenu = true;
		}
	}
}
