////////////////////////////////////////////////////////////////////////////
// TaskLogReason
////////////////////////////////////////////////////////////////////////////
namespace Shop
{
    /// <summary>
    /// One task log reason; its text equals CoinLogReasons.TaskReward and
    /// ItemLogReasons.TaskReward.
    /// </summary>
    public class TaskLogReason
    {
        public const string TaskReward = "TaskReward";//!< 完成任务
    }
}
