namespace Conditions
{
	/// <summary>
	/// An entry showing the mission registered under missionVarName.
	/// </summary>
	public class MissionMenuItem : MenuItem
	{
		public string missionVarName;

		public MissionMenuItem(string missionVarName, string id) : base(id)
		{
			this.missionVarName = missionVarName;
		}
	}
}
