using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PMS.Client.DoorLock.BT
{
    /// <summary>
    /// Both imports return 0 on success. BTDoorLock.ShowReturnInfoDlg shows a message for a
    /// non-zero code. The StringBuilder parameters are marshalled as ANSI strings.
    /// </summary>
    public class BTDoorLockDllImpl
    {
        /// <summary>
        /// 读取LED卡中的酒店信息
        /// </summary>
        /// <param name="Port">串口端口。</param>
        /// <param name="str_HotelPwd">酒店密码(字符串型)。</param>
        /// <param name="RoomNo">房间号(整型)。</param>
        /// <param name="StartSuite">套房起点号(整型)。</param>
        /// <param name="EndSuite">套房终点号(整型)。</param>
        /// <param name="CardId">总卡号(整型)。</param>
        /// <param name="SubCardId">子卡号(整型)</param>
        /// <param name="LastReset">最后退房日期和时间。</param>
        /// 返回值：0   操作已成功
        /// 1   串口被占用或没被发现
        /// 2   设置串口缓冲区大小错误
        /// 3   设置串口事件掩码
        /// 4   该串口没有打开 
        /// 5   该串口已打开
        /// 10  酒店密码错误
        /// 255 找不到卡
        [DllImport("btLock56.dll", CharSet = CharSet.Ansi)]
        public extern static int Read_Guest_Card(int readerType, int cardType, int port, int sector, int block, StringBuilder hotelPwd, out int lockNo, out int startSuite, out int endSuite, out int cardId, out int subCardId, StringBuilder time);

        /// <summary>
        /// 把酒店信息写到LED的卡中
        /// </summary>
        /// <param name="Port">串口端口。</param>
        /// <param name="hotelPwd">酒店密码(字符串型)。</param>
        /// <param name="RoomNo">房间号(整型)。</param>
        /// <param name="StartSuite">套房起点号(整型)。</param>
        /// <param name="EndSuite">套房终点号(整型)。</param>
        /// <param name="CardId">总卡号(整型)。</param>
        /// <param name="SubCardId">子卡号(整型)</param>
        /// <param name="LastReset">最后退房日期和时间。</param>
        /// 返回值：0   操作已成功
        /// 1   串口被占用或没被发现
        /// 2   设置串口缓冲区大小错误
        /// 3   设置串口事件掩码
        /// 4   该串口没有打开 
        /// 5   该串口已打开
        /// 10  酒店号码错误
        /// 11  酒店密码错误
        /// 12  卡类型错误
        /// 255 找不到卡
        [DllImport("btLock56.dll", CharSet = CharSet.Ansi)]
        public extern static int Write_Guest_Card(int readerType, int cardType, int port, int sector, int block, StringBuilder hotelId, StringBuilder hotelPwd, int lockNo, int startSuite, int endSuite, int cardId, int subCardId, StringBuilder time);
    }
}
