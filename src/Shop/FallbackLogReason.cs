////////////////////////////////////////////////////////////////////////////
// FallbackLogReason
////////////////////////////////////////////////////////////////////////////
namespace Shop
{
    /// <summary>
    /// Holds one reason constant, whose text matches its name; FallbackLogSource.Unknown has
    /// identical text.
    /// </summary>
    public class FallbackLogReason
    {
        public const string Unknown = "Unknown";//!< 未设置理由
    }
}
