////////////////////////////////////////////////////////////////////////////
// RebirthLogReason
////////////////////////////////////////////////////////////////////////////
namespace Shop
{
    /// <summary>
    /// Reason strings for rebirth log entries; each value spells its constant's name, so the two
    /// never collide.
    /// </summary>
    public class RebirthLogReason
    {
        public const string Rebirth = "Rebirth";//!< 重生
        public const string UseScoreProps = "UseScoreProps";//!< 使用成绩道具
    }
}
