/*
 * Drives an IC card encoder through the native ICDLL calls. Init opens the configured serial port,
 * IssueCard, ReadCard and EraseCard act on the card, and EndSession closes the port. Each
 * operation treats a DLL return of 0 as success and beeps; any other code shows an error box and
 * returns false. Issued and read card data both pass through GetCardNo, which turns their first 18
 * characters into a numeric card number.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Locstar
{
    public class LocstarICDoorLock : IDoorLock
    {
        /// <summary>
        /// Read once in the constructor and never reloaded, so settings saved later reach only
        /// instances created afterwards.
        /// </summary>
        private LocstarICSetting setting;

        public LocstarICDoorLock()
        {
            setting = LocstarICSettingManager.GetInstance().LoadSetting();
        }

        public bool Init()
        {
            // AppPath is the directory of the configured lock program file, with a trailing
            // backslash.
            int ret = LocstarICDoorLockDllImpl.OpenPort(setting.Port, setting.AppPath);
            if (ret == 0)
            {
                LocstarICDoorLockDllImpl._beep();
                return true;
            }
            else
            {
                ShowReturnInfoDlg(ret);
                return false;
            }
        }

        public bool EndSession()
        {
            LocstarICDoorLockDllImpl.ClosePort();
            return true;
        }

        /// <summary>
        /// 发门卡
        /// </summary>
        /// <param name="registerId">宾客登记ID</param>
        /// <param name="roomBuildingCode">房间所在楼号</param>
        /// <param name="roomFloorCode">房间所在楼层号</param>
        /// <param name="roomNo">房间号</param>
        /// <param name="guestName">客人姓名</param>
        /// <param name="checkInDate">入住日期</param>
        /// <param name="checkInTime">入住时间</param>
        /// <param name="checkOutDate">离店日期</param>
        /// <param name="checkOutTime">离店时间</param>
        /// <param name="cardNo">发卡时的卡号</param>
        public bool IssueCard(string registerId, string roomBuildingCode,
            string roomFloorCode, string roomNo, string guestName,
            DateTime checkInDate, DateTime checkInTime,
            DateTime checkOutDate, DateTime checkOutTime, out long cardNo)
        {
            // Builds a 29-character string: building, floor and room are each padded or cut to
            // three characters, then check-in yyMMdd and HHmm, then check-out yyMMdd and HHmm;
            // only the date part of the date arguments and the time part of the time arguments are
            // used.
            string param = "";
            param += FormatStr(roomBuildingCode.Trim());
            param += FormatStr(roomFloorCode.Trim());
            param += FormatStr(roomNo.Trim());
            param += checkInDate.ToString("yyMMdd");
            param += checkInTime.ToString("HHmm");
            param += checkOutDate.ToString("yyMMdd");
            param += checkOutTime.ToString("HHmm");
            int cLoss = 0;
            int ret = LocstarICDoorLockDllImpl.IssueCard(param, cLoss);
            if (ret == 0)
            {
                LocstarICDoorLockDllImpl._beep();
                // The number comes from the string sent, not read back: its first 18 characters
                // are the nine room characters, six check-in date digits and the first three
                // check-in time digits, so a 14:37 check-in contributes "143", as does any
                // check-in from 14:30 to 14:39.
                cardNo = this.GetCardNo(param);
                return true;
            }
            else
            {
                ShowReturnInfoDlg(ret);
                cardNo = 0;
                return false;
            }
        }

        public bool ReadCard(out long cardNo)
        {
            // The DLL writes card data into this buffer, up to its 256-character capacity; number
            // is passed by reference but not read afterwards.
            StringBuilder outParam = new StringBuilder(256);
            int number = 0;
            int ret = LocstarICDoorLockDllImpl.ReadCard(outParam, ref number);
            if (ret != 0)
            {
                ShowReturnInfoDlg(ret);
                cardNo = 0;
                return false;
            }
            else
            {
                LocstarICDoorLockDllImpl._beep();
                cardNo = this.GetCardNo(outParam.ToString());
                return true;
            }
        }

        public bool EraseCard()
        {
            int ret = LocstarICDoorLockDllImpl.CancelCard();
            if (ret != 0)
            {
                ShowReturnInfoDlg(ret);
                return false;
            }
            else
            {
                LocstarICDoorLockDllImpl._beep();
                return true;
            }
        }

        /// <summary>
        /// 如果不足3位指定字符补足3位
        /// </summary>
        private string FormatStr(string str)
        {
            // Example: "7" becomes "007", "1234" becomes "123", and an empty value gives "000".
            if (str.Length == 0)
                return "000";
            else if (str.Length == 1)
                return "00" + str;
            else if (str.Length == 2)
                return "0" + str;
            else if (str.Length == 3)
                return str;
            else
                return str.Substring(0, 3);
        }

        /// <summary>
        /// 根据返回的卡数据得到卡号
        /// </summary>
        private long GetCardNo(string cData)
        {
            // Takes the first 18 characters and prefixes "1", so leading zeros survive as digits,
            // giving a 19-digit string that fits in a long (20 digits would not). Input shorter
            // than 18 characters makes Substring throw.
            string str = 1 + cData.Substring(0, 18);
            return long.Parse(str);
        }

        private static void ShowReturnInfoDlg(int value)
        {
            string msg = "";
            // Callers pass only nonzero codes, so the case 0 text never shows; codes 6 and 8 and
            // any unlisted code leave msg empty, and the box appears with no text.
            switch (value)
            {
                case 0: msg = "成功"; break;
                case 1: msg = "无卡或系统路径不正确"; break;
                case 2: msg = "非法卡"; break;
                case 3: msg = "密码错误"; break;
                case 4: msg = "串口通信错误"; break;
                case 5: msg = "授权码不相等"; break;
                case 6: break;
                case 7: msg = "是新卡"; break;
                case 8: break;
                case 9: msg = "不是客人卡"; break;
                case 85: msg = "系统日期错误"; break;
                case 86: msg = "没有计算升迁号"; break;
                case 87: msg = "系统过期"; break;
                case 88: msg = "将要过期"; break;
                case 89: msg = "升迁号被破坏"; break;
            }
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
