/// <summary>
/// String names for scene transforms, each equal to its constant's name: four cameras, a checkpoint
/// message spot, a heart target, a life-bar button.
/// </summary>
public static class TransformPath
{
	public const string CAMERA_GAME = "CAMERA_GAME";
	public const string CAMERA_INGAME = "CAMERA_INGAME";
	public const string CAMERA_MAIN = "CAMERA_MAIN";
	public const string CAMERA_NGUI = "CAMERA_NGUI";
	public const string CHECKPOINT_MSG_LOCATION = "CHECKPOINT_MSG_LOCATION";
	public const string HEART_RETURN_TARGET = "HEART_RETURN_TARGET";
	public const string LIFE_BAR_BUTTON = "LIFE_BAR_BUTTON";
}
