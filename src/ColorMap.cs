public static class ColorMap
{
	// InitColorsCommand.cs:22 registers the checkpoint colour of each level under this key; Checkpoint.cs:114, 403 read it
	public const string CHECKPOINTCOLOR = "CHECKPOINT";
	// InitColorsCommand.cs:23 registers the sun-ray colour of each level under this key; Checkpoint.cs:456-458 read it
	public const string SUNRAY = "SUNRAYS";
}
