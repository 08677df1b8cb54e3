/// <summary>
/// Language ids and texts of the PvP hall.
/// </summary>
public static class LanguageText
{
	/// <summary>
	/// Each value repeats its constant's name exactly, so renaming an identifier alone leaves the
	/// stored key unchanged.
	/// </summary>
	public const string PVP = "PVP";
	public const string FriendPVP = "FriendPVP";
	public const string NearByPVP = "NearByPVP";
	public const string FriendRoom = "FriendRoom";
	public const string OverView = "OverView";
	public const string MatchingMsg = "MatchingMsg";
	public const string JoinMsg = "JoinMsg";
	public const string RoomCodeError = "RoomCodeError";
	public const string SureQuitRoom = "SureQuitRoom";
	public const string DeductionForSure = "DeductionForSure";
	/// <summary>
	/// The GX ids are used as they stand; each value equals its constant's name.
	/// </summary>
	public const string GX0001 = "GX0001";
	public const string GX0002 = "GX0002";
	public const string GX0003 = "GX0003";
	/// <summary>
	/// The matching time keys are separate entries; editing one value changes only what is looked
	/// up under that key.
	/// </summary>
	public const string MatchingTimeOut = "MatchingTimeOut";
	public const string MatchingTimeB = "MatchingTimeB";
	public const string MatchingTimeE = "MatchingTimeE";
	public const string MatchingTimeF = "MatchingTimeF";
	public const string MatchingCostTimeSF = "MatchingCostTimeSF";
}
