using System;

namespace PMS.Client.DoorLock
{
    /// <summary>
    /// 门锁接口. The PMS client calls it at check-in: Init, then the card calls, then EndSession.
    /// Each method returns true on success.
    /// </summary>
    public interface IDoorLock
    {
        bool Init();

        bool EndSession();

        /// <summary>
        /// 发卡, giving the number of the card written in cardNo
        /// </summary>
        bool IssueCard(string registerId, string roomBuildingCode, string roomFloorCode, string roomNo, string guestName, DateTime checkInDate, DateTime checkInTime, DateTime checkOutDate, DateTime checkOutTime, out long cardNo);

        /// <summary>
        /// 读卡
        /// </summary>
        bool ReadCard(out long cardNo);

        /// <summary>
        /// 擦除卡
        /// </summary>
        bool EraseCard();
    }
}
