/*
 * Drives a card encoder through two native functions in JscLockIo.dll: IssueCard passes the room
 * number and yyyyMMdd dates to ZhiKa, and ReadCard calls DuKa. Both read a reply string from a
 * 256-character buffer. The reply's first two characters are a status code: "01" means success,
 * and the next 13 characters are parsed as the card number; any other code is shown to the user by
 * ShowReturnInfoDlg. Reader type and serial port come from a JSCSetting loaded once in the
 * constructor through JSCSettingManager, so settings saved later apply only to a new instance.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Runtime.InteropServices;
using PMS.Client;

namespace PMS.Client.DoorLock.JSC
{
    /// <summary>
    /// 盾牌智能卡门锁驱动接口
    /// </summary>
    public class JSCDoorLock:IDoorLock
    {
        /// <summary>
        /// Loaded only at construction and read on every card operation; it is never null once the
        /// constructor finishes.
        /// </summary>
        private JSCSetting setting;

        /// <summary>
        /// 构造函数
        /// </summary>
        public JSCDoorLock()
        {
            // As in the settings dialog, a missing settings file gives a fresh object.
            setting = JSCSettingManager.GetInstance().LoadSetting();
            if (setting == null)
            {
                setting = new JSCSetting();
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// 结束会话
        /// </summary>
        /// <returns></returns>
        public bool EndSession()
        {
            return true;
        }

        /// <summary>
        /// 发卡
        /// </summary>
        /// <param name="registerId">登记单ID</param>
        /// <param name="roomBuildingCode">房间所在楼宇</param>
        /// <param name="roomFloorCode">房间所在楼层</param>
        /// <param name="roomNo">房间号码</param>
        /// <param name="guestName">客人姓名</param>
        /// <param name="checkInDate">开卡日期</param>
        /// <param name="checkInTime">开卡时间</param>
        /// <param name="checkOutDate">退房日期</param>
        /// <param name="checkOutTime">退房时间</param>
        /// <param name="cardNo">返回卡号</param>
        /// <returns>是否成功</returns>
        public bool IssueCard(string registerId, string roomBuildingCode,
                              string roomFloorCode, string roomNo, string guestName,
                              DateTime checkInDate, DateTime checkInTime,
                              DateTime checkOutDate, DateTime checkOutTime,
                              out long cardNo)
        {
            //制卡参数
            int nReaderType = setting.DoorlockType;
            // Port index as stored by the settings form, from 0 for COM1 up to 3 for COM4.
            int nCom = setting.Port;
            int nCardType = 0;
            string strRoomNumber = roomNo;
            // Only the calendar date reaches the DLL, as a four-digit year followed by a two-digit
            // month and day with no separators.
            string strInDate = checkInDate.ToString("yyyyMMdd");
            string strOutDate = checkOutDate.ToString("yyyyMMdd");
            int nCardNumber = 1;
            string strUserCode = "1111";
            // The builder's capacity of 256 sets the size of the buffer handed to the native code,
            // which writes its reply text into it.
            StringBuilder strRet = new StringBuilder(256);

            // The native call returns nothing, so every outcome has to be read back from strRet.
            JSCDoorLockDllImpl.ZhiKa(nReaderType, nCom, nCardType, strRoomNumber, strInDate, strOutDate, nCardNumber, strUserCode, strRet);
            // The first two characters are the status code that ShowReturnInfoDlg knows how to
            // describe.
            string flag = strRet.ToString().Substring(0,2);

            if (flag == "01")
            {
                // Characters 3 to 15 hold the card number, so a reply "010000000012345" gives
                // "0000000012345" and parses to 12345; long.Parse throws if those characters are
                // not a valid number.
                string no = strRet.ToString().Substring(2, 13);
                cardNo = long.Parse(no);
                return true;
            }
            else
            {
                // The message box is modal, so the method returns false only after the user closes
                // it.
                JSCDoorLock.ShowReturnInfoDlg(flag);
                // An out parameter must be assigned on every path, and 0 stands for no card.
                cardNo = 0;
                return false;
            }
        }

        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="cardNo">返回卡牌号码</param>
        /// <returns></returns>
        public bool ReadCard(out long cardNo)
        {
            //读卡参数
            int nReaderType = setting.DoorlockType;
            int nCom = setting.Port;
            StringBuilder strRet = new StringBuilder(256);

            // The reply has the same layout as ZhiKa's: a status code followed by the 13-character
            // card number.
            JSCDoorLockDllImpl.DuKa(nReaderType, nCom, strRet);
            string flag = strRet.ToString().Substring(0, 2);

            if (flag == "01")
            {
                string no = strRet.ToString().Substring(2, 13);
                cardNo = long.Parse(no);
                return true;
            }
            else
            {
                JSCDoorLock.ShowReturnInfoDlg(flag);
                cardNo = 0;
                return false;
            }
        }

        /// <summary>
        /// 填充(擦除)卡牌电子信息
        /// </summary>
        /// <returns>是否成功</returns>
        public bool EraseCard()
        {
            return true;
        }

        /// <summary>
        /// Maps a two-character status code to a message and shows it in a modal error box; a code
        /// with no entry is shown as its raw text.
        /// </summary>
        public static void ShowReturnInfoDlg(string value)
        {
            string strReturnInfo = "";
            switch (value)
            {
                case "00": strReturnInfo = "制卡失败!"; break;
                case "01": strReturnInfo = "程序正常返回"; break;
                case "02": strReturnInfo = "没有房间号码****，请重新输入..."; break;
                case "03": strReturnInfo = "这张卡为空卡、内部卡或非法卡。"; break;
                case "04": strReturnInfo = "无卡"; break;
                case "05": strReturnInfo = "通讯错误，请检查IC卡读写器的连接线。"; break;
                case "06": strReturnInfo = "调用参数错误"; break;
                case "08": strReturnInfo = "制卡时间小于1天或大于99天!"; break;
                case "09": strReturnInfo = "****房间没有作过顾客卡，不能添加!"; break;
                case "10": strReturnInfo = "数据文件HOTEL.JLK不存在"; break;
                case "12": strReturnInfo = "系统文件SYSTEM.JLK不存在"; break;
                case "19": strReturnInfo = "系统文件DUKE.INI不存在"; break;
                case "20": strReturnInfo = "数据文件HOTEL.JLK无法打开"; break;
                case "22": strReturnInfo = "系统文件SYSTEM.JLK无法打开"; break;
                case "30": strReturnInfo = "数据文件HOTEL.JLK无法读出"; break;
                case "32": strReturnInfo = "系统文件SYSTEM.JLK无法读出"; break;
                case "40": strReturnInfo = "数据文件HOTEL.JLK无法写入"; break;
                case "50": strReturnInfo = "数据文件HOTEL.JLK发生错误,无法恢复"; break;
                case "60": strReturnInfo = "数据文件HOTEL.JLK无法删除"; break;
                case "62": strReturnInfo = "系统文件GUKE.INI无法删除"; break;
                case "71": strReturnInfo = "门锁系统目录不存在"; break;
                case "72": strReturnInfo = "制卡数量大于最大制卡数量"; break;
                default: strReturnInfo = value; break;
            }
            MessageBox.Show(strReturnInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
    }

    /// <summary>
    /// Holds the declarations of the two native exports; strings are marshalled as ANSI by
    /// DllImport's default, and the caller's StringBuilder receives the reply.
    /// </summary>
    public class JSCDoorLockDllImpl
    {
        //制卡对应ZhiKa函数, 读卡对应DuKa函数

        [DllImport("JscLockIo.dll", EntryPoint = "ZhiKa")]
        public static extern void ZhiKa (int nReaderType, int nCom, int nCardType, string strRoomNumber, string strInDate, string strOutDate, int nCardNumber, string strUserCode, StringBuilder strRet);

        [DllImport("JscLockIo.dll", EntryPoint = "DuKa")]
        public static extern void DuKa(int nReaderType, int nCom, StringBuilder strRet);
    }

    /// <summary>
    /// JSC盾牌智能卡门锁设置
    /// </summary>
    [Serializable]
    public class JSCSetting
    {
        /// <summary>
        /// Serial port index, 0 for COM1 up to 3 for COM4, as mapped by the settings form.
        /// </summary>
        private int port;
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Reader model index passed to the DLL as nReaderType; the form maps 0 to 3 to its four
        /// reader names and stores -1 when none is chosen.
        /// </summary>
        private int doorlockType;
        /// <summary>
        /// 门锁类型
        /// </summary>
        public int DoorlockType
        {
            get { return doorlockType; }
            set { doorlockType = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public JSCSetting() 
        { 
        }
    }
}
