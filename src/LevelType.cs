global using SpecialTowerLevelType = LevelType;

/// <summary>
/// Kind of a special tower level. SettingsManager's specialTowerLevelN fields list these by number.
/// NoSpecial is the name EnemyManager uses for None.
/// </summary>
public enum LevelType
{
	None,
	NoSpecial = None,
	Tiny,
	Ice,
	MiniBase,
	Large,
	ObstacleBird,
	BrickLimit
}
