public static class VarConfig
{
	public const string ACTUAL_DISTANCE = "ACTUAL_DISTANCE";
	public const string Money = "Money";
	public const string Vjiesuocishu = "Vjiesuocishu";
	public const string Vpvptime = "Vpvptime";
}
