////////////////////////////////////////////////////////////////////////////
// FallbackLogSource
////////////////////////////////////////////////////////////////////////////
namespace Shop
{
    /// <summary>
    /// Holds one source constant; its text equals FallbackLogReason.Unknown, so string comparison
    /// cannot separate them.
    /// </summary>
    public class FallbackLogSource
    {
        public const string Unknown = "Unknown";//!< 未设置理由
    }
}
