/*
 * Implements the door-lock interface on top of three native functions from ICDLL.dll, which issue,
 * read and cancel a card. Each native call returns 0 on success; any other code is shown to the
 * user in a message box, and the method returns false. The card number is not read from the card.
 * It is built from the room number followed by the check-in date and time. Init and EndSession
 * keep no state and only return true.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PMS.Client.DoorLock.Locstar
{
    public class LocstarRF3DoorLock : PMS.Client.DoorLock.IDoorLock
    {
        public bool Init()
        {
            return true;
        }
        public bool EndSession()
        {
            return true;
        }
        public bool IssueCard(string registerId, string roomBuildingCode, string roomFloorCode, string roomNo, string guestName, DateTime checkInDate, DateTime checkInTime, DateTime checkOutDate, DateTime checkOutTime, out long cardNo)
        {
            // The separate date and time arguments are joined through their string forms into one
            // DateTime for each end of the stay. The operator is a fixed label, and tLoss is
            // always 0.
            int iRet = LocstarRF3DoorLockDllImpl.IssueCard(roomNo, guestName, "罗盘门锁接口", 0,
                Convert.ToDateTime(checkInDate.ToString("yyyy-MM-dd") + " " + checkInTime.ToString("HH:mm:ss")),
                Convert.ToDateTime(checkOutDate.ToString("yyyy-MM-dd") + " " + checkOutTime.ToString("HH:mm:ss")));
            if (iRet == 0)
            {
                // For example, room "101" with check-in date yyyyMMdd and time HHmm gives "101"
                // followed by 12 digits, parsed as a long. A room number containing non-digits, or
                // one longer than about 7 digits, makes Int64.Parse throw.
                cardNo = Int64.Parse(roomNo + checkInDate.ToString("yyyyMMdd") + checkInTime.ToString("HHmm"));
                return true;
            }
            else
            {
                ShowReturnInfoDlg(iRet);
                cardNo = 0;
                return false;
            }
        }

        public bool ReadCard(out long cardNo)
        {
            // These are 256-character buffers that the native ReadCard writes the room, holder and
            // operator into.
            StringBuilder cRoomNo = new StringBuilder(256);
            StringBuilder cHolder = new StringBuilder(256);
            StringBuilder cOperator = new StringBuilder(256);
            DateTime checkIn;
            DateTime checkOut;
            int iRet = LocstarRF3DoorLockDllImpl.ReadCard(cRoomNo, cHolder, cOperator, out checkIn, out checkOut);
            if (iRet != 0)
            {
                ShowReturnInfoDlg(iRet);
                cardNo = 0;
                return false;
            }
            else
            {
                // This uses the same room plus yyyyMMddHHmm layout as IssueCard. A card read back
                // therefore gives the number it was issued with, as long as the DLL returns the
                // check-in time it stored.
                cardNo = Int64.Parse(cRoomNo + checkIn.ToString("yyyyMMddHHmm"));
                return true;
            }
        }

        public bool EraseCard()
        {
            // Only the operator label is passed, so the card to cancel is not chosen by this
            // method.
            int iRet = LocstarRF3DoorLockDllImpl.CancelCard("罗盘门锁接口");
            if (iRet != 0)
            {
                ShowReturnInfoDlg(iRet);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps a native return code to message text. A code with no case leaves the text empty,
        /// and the box is still shown.
        /// </summary>
        public static void ShowReturnInfoDlg(int value)
        {
            string str = "";
            switch (value)
            {
                case 0:
                    str = "成功";
                    break;
                case 1:
                    str = "无卡";
                    break;
                case 2:
                    str = "非法卡";
                    break;
                case 3:
                    str = "授权错误";
                    break;
                case 4:
                    str = "串口通信错误";
                    break;
                case 5:
                    str = "?????δ??ʼ??";
                    break;
                case 6:
                    str = "COM???ظ???";
                    break;
                case 7:
                    str = "COM???򿪴???";
                    break;
                case 8:
                    str = "COM???ùس???";
                    break;
                case 9:
                    str = "不是客人卡";
                    break;
                case 85:
                    str = "系统日期错误";
                    break;
                case 86:
                    str = "没有计算升迁号";
                    break;
                case 87:
                    str = "系统过期";
                    break;
                case 88:
                    str = "将要过期";
                    break;
                case 89:
                    str = "升迁号被破坏";
                    break;
            }
            MessageBox.Show(str, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    public class LocstarRF3DoorLockDllImpl
    {
        /// <summary>
        /// Callers treat a return of 0 as success and pass any other value to ShowReturnInfoDlg.
        /// </summary>
        [DllImport("ICDLL.dll")]
        public static extern int IssueCard(string cData, string cGuest, string cOperator,
        int tLoss, DateTime cBgnDate, DateTime cEndDate);

        /// <summary>
        /// Room, holder and operator are written into buffers of the caller's.
        /// </summary>
        [DllImport("ICDLL.dll")]
        public static extern int ReadCard(StringBuilder cRoomno, StringBuilder cHolder,
        StringBuilder cOperator, out DateTime checkIn, out DateTime checkOut);

        [DllImport("ICDLL.dll")]
        public static extern int CancelCard(string cOperator);
    }
}
