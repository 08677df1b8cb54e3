namespace GameData
{
    /// <summary>
    /// 派对
    /// </summary>
    public class RoomState
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        private float startTime;

        /// <summary>
        /// 开始时间
        /// </summary>
        public float Starttime
        {
            // Start time of the room; nothing here sets it, so it stays 0 until a caller assigns
            // it.
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 成员
        /// </summary>
        private PartyGroup party = new PartyGroup();

        /// <summary>
        /// 成员
        /// </summary>
        public PartyGroup Party
        {
            // The party starts as an empty group, not null, so members can be read before any
            // assignment. The setter accepts any value, null included.
            get { return party; }
            set { party = value; }
        }

        /// <summary>
        /// 房间id
        /// </summary>
        private int roomId = 0;

        /// <summary>
        /// 房间id
        /// </summary>
        public int RoomId
        {
            // RoomId and RoomOwnerId both stay 0 until assigned.
            get { return roomId; }
            set { roomId = value; }
        }

        /// <summary>
        /// 房间创建者id
        /// </summary>
        private int roomOwnerId = 0;

        /// <summary>
        /// 房间创建者id
        /// </summary>
        public int RoomOwnerId
        {
            get { return roomOwnerId; }
            set { roomOwnerId = value; }
        }
    }
}
