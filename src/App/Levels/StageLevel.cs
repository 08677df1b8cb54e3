namespace App.Levels
{
	/// <summary>
	/// Level of the reward stage; as an int it is the number of level icons to mark.
	/// </summary>
	public enum StageLevel
	{
		LV1 = 1,
		LV2,
		LV3
	}
}
