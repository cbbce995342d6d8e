namespace PMS.Client.DoorLock.BT
{
    /// <summary>
    /// 卡片记录: one card written for a registration, as kept in btCard
    /// </summary>
    public class CardRecord
    {
        private string roomNo;
        private int lockNo;
        private string guestName;
        private string registerId;
        private int cardId;
        private int subCardId;

        public string RoomNo
        {
            get { return roomNo; }
            set { roomNo = value; }
        }

        public int LockNo
        {
            get { return lockNo; }
            set { lockNo = value; }
        }

        public string GuestName
        {
            get { return guestName; }
            set { guestName = value; }
        }

        public string RegisterId
        {
            get { return registerId; }
            set { registerId = value; }
        }

        public int CardId
        {
            get { return cardId; }
            set { cardId = value; }
        }

        public int SubCardId
        {
            get { return subCardId; }
            set { subCardId = value; }
        }
    }
}
