/// <summary>
/// Two material name keys whose values repeat their constant names.
/// </summary>
public static class LightningMaterials
{
	public const string MATERIAL_NAME = "MATERIAL_NAME";
	public const string MATERIAL_NAME_SMALLBOLT = "MATERIAL_NAME_SMALLBOLT";
}
