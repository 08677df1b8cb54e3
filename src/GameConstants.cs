public static class GameConstants
{
	public const string CHECKPOINT_COIN_COUNTER_INITIAL_TEXT = "CHECKPOINT_COIN_COUNTER_INITIAL_TEXT";
	public const string CHECKPOINT_HEART_EASE_TYPE = "CHECKPOINT_HEART_EASE_TYPE";
	public const string CHECKPOINT_HEART_FORGET = "_forgetHeartStart"; // CheckpointHeartAnimator.cs:216 tweens to its _forgetHeartStart by this name
	public const string CHECKPOINT_HEART_FORGET_COMPLETE = "_forgetHeartComplete"; // CheckpointHeartAnimator.cs:219 tweens to its _forgetHeartComplete by this name
	public const string CHECKPOINT_LEVEL_MESSAGE_MOVE_IN_COMPLETED = "_HandleLevelMessageMoveInCompleted"; // Checkpoint.cs:427 has the message call back its _HandleLevelMessageMoveInCompleted by this name
	public const string CHECKPOINT_LEVEL_MESSAGE_MOVE_OUT_COMPLETED = "_HandleLevelMessageMoveOutCompleted"; // Checkpoint.cs:485 has the message call back its _HandleLevelMessageMoveOutCompleted by this name
	public const string CHECKPOINT_LIGHTNING_INCOMPETE = "_HandleLightningInComplete"; // Checkpoint.cs:514 tweens to its _HandleLightningInComplete by this name, as BackgroundCloudManager.cs:117-139 tweens the same pair
	public const string CHECKPOINT_LIGHTNING_UPDATE_METHOD = "_HandleLightningUpdate"; // Checkpoint.cs:512,528 tween to its _HandleLightningUpdate by this name
	public const string CHECKPOINT_LINE_ALPHA_UPDATE_METHOD = "_DecreaseLineAlpha"; // Checkpoint.cs:265-267 tweens to its _DecreaseLineAlpha by this name, with the line as its parameter
	public const string CHECKPOINT_MESSAGE_COIN_GENERATION_COMPLETED = "_CoinGenerationComplete"; // CheckpointCoinGenerator.cs:92 tweens to its _CoinGenerationComplete by this name
	public const string CHECKPOINT_MESSAGE_COIN_GENERATION_START = "_StartCoinsGeneration"; // CheckpointCoinGenerator.cs:65 invokes its _StartCoinsGeneration by this name
	public const string CHECKPOINT_MESSAGE_COIN_GENERATION_UPDATE = "_CoinGenerationUpdate"; // CheckpointCoinGenerator.cs:91 tweens to its _CoinGenerationUpdate by this name
	public const string CHECKPOINT_MESSAGE_MOVE_IN_COMPLETED = "_CoinGenerationStart"; // CheckpointCoinGenerator.cs:61 ends the move-in in its _CoinGenerationStart, which no line calls: it starts the coin loop _CoinGenerationComplete stops
	public const string CHECKPOINT_MESSAGE_MOVE_IN_START = "_HandleMoveInStared"; // CheckpointCoinGenerator.cs:59 tweens to its _HandleMoveInStared by this name
	public const string CHECKPOINT_MOVEMENT_START_METHOD = "_HandleMovementStart"; // Checkpoint.cs:315 tweens to its _HandleMovementStart without arguments (:370) by this name
	public const string EVENT_BEYOND_BUILDING_HEIGHT = "EVENT_BEYOND_BUILDING_HEIGHT";
	public const string HEART_BACK_TO_CHECKPOINT = "_PathBackToCheckpoint"; // CheckpointHeartAnimator.cs:270 invokes its _PathBackToCheckpoint by this name
	public const string HEART_FORGET_COMPLETE_METHOD = "_completeBump"; // CheckpointHeartAnimator.cs:87,174 end the heart's flight in its _completeBump, which no line calls: the bump at the heart, then the heart destroyed
	public const string HEART_FORGET_UPDATE_METHOD = "HEART_FORGET_UPDATE_METHOD";
	public const string HEART_ROTATE_UPDATE_METHOD = "_forgedHeartRotateUpdate"; // CheckpointHeartAnimator.cs:255 tweens to its _forgedHeartRotateUpdate by this name
	public const string HEART_SCALE_TO_CENTER = "HEART_SCALE_TO_CENTER";
	public const string OBJECT_NAME_PARALLAX_BUILDING_PANORAMA = "OBJECT_NAME_PARALLAX_BUILDING_PANORAMA";
}
