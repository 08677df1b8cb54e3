using System.Collections.Generic;

namespace App.Levels
{
	/// <summary>
	/// A world's first-round tutorial that gives its effects; its kind adds no steps, so it ends as
	/// soon as it runs.
	/// </summary>
	public class BrickTutorial : Tutorial
	{
		public BrickTutorial(string id, List<ProgressTarget> conditions = null, List<LevelEffect> effects = null)
			: base(id, conditions, effects, false)
		{
		}
	}
}
