/*
 * Issues and reads guest cards through the native calls in BTDoorLockDllImpl. Issuing a card first
 * gets a card number and a sub-card number from the card database through CardRecordManager. It
 * then writes them to the card with the checkout time, and records the card in the database only
 * after the write succeeds. Reading gets the same fields back and packs them into one number the
 * same way issuing does. Settings loaded in the constructor are shared by every call on the
 * instance, and nonzero library codes are shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace PMS.Client.DoorLock.BT
{
    public class BTDoorLock : IDoorLock
    {
        /// <summary>
        /// Reader, card and hotel settings, read once at construction; later edits to the settings
        /// file are not seen by this instance.
        /// </summary>
        private BTSetting setting = null;

        public BTDoorLock()
        {
            //读取配置
            setting = BTSettingManager.GetInstance().LoadSetting();
            // A missing settings file gives a default BTSetting, as in the settings dialog.
            if (setting == null)
            {
                setting = new BTSetting();
            }
        }

        #region IDoorLock接口方法
        public bool Init()
        {
            return true;
        }

        public bool EndSession()
        {
            return true;
        }

        /// <summary>
        /// 发卡
        /// </summary>
        /// <param name="registerId">登记单的ID,可能为null或Empty,为null或Empty时,是新增登记,否则为修改登记</param>
        /// <param name="roomBuildingCode">客房的建筑物代码</param>
        /// <param name="roomFloorCode">客房的楼层代码</param>
        /// <param name="roomNo">客房号(不带建筑物代码、楼层代码,如:'501')</param>
        /// <param name="guestName">客人姓名,为英文,或者英文和中文</param>
        /// <param name="checkInDate">客人入住日期</param>
        /// <param name="checkInTime">客人入住时间</param>
        /// <param name="checkOutDate">客人退房日期</param>
        /// <param name="checkOutTime">客人退房时间</param>
        /// <param name="cardNo">创建成功后输出的卡号</param>
        /// <returns>是否发卡成功,true为成功,false为失败</returns>
        public bool IssueCard(string registerId, string roomBuildingCode, string roomFloorCode, string roomNo, string guestName, DateTime checkInDate, DateTime checkInTime, DateTime checkOutDate, DateTime checkOutTime, out long cardNo)
        {
            // A null or empty ID gets a fresh one, so the lookups below normally find no record
            // and the card is numbered as the first card of a new registration.
            if (registerId == null || registerId.Length == 0)
            {
                //如果ID为空,则是创建新客人登记
                registerId = CreateRegisterID();
            }

            StringBuilder hotelId = new StringBuilder(setting.HotelId.Trim());
            StringBuilder hotelPwd = new StringBuilder(setting.HotelPwd.Trim());
            // The room number is used as the lock number, so "501" gives lock 501. A room number
            // that isn't an integer throws FormatException out of IssueCard before anything is
            // written.
            int lockNo = int.Parse(roomNo);
            const int startSuite = 0;
            const int endSuite = 0;

            // Both lookups query the same registration. A known registration keeps its card number
            // and gets the next sub-card, while a new one takes the lock's highest card number
            // plus 1, with sub-card 0.
            int cardId = GetCardId(registerId, lockNo);  //总卡卡号
            int subCardId = GetSubCardId(registerId, lockNo);  //子卡卡号

            // Decimal packing of the three fields: lock 501, card 5 and sub-card 1 give 50100000 +
            // 500 + 1 = 50100501. The fields stay separable only while the card number is below
            // 1000 and the sub-card below 100.
            cardNo = lockNo * 100000 + cardId * 100 + subCardId;

            // Only checkout is encoded, as ten digits: yyMMdd of the checkout date followed by
            // HHmm of the checkout time.
            StringBuilder time = new StringBuilder();
            time.Append(checkOutDate.ToString("yyMMdd"));
            time.Append(checkOutTime.ToString("HHmm"));

            int ret = BTDoorLockDllImpl.Write_Guest_Card(setting.ReaderType, setting.CardType, setting.Port, setting.Sector, setting.Block, hotelId, hotelPwd, lockNo, startSuite, endSuite, cardId, subCardId, time);

            if (ret == 0)
            {
                //发卡成功后,保存卡信息到门锁数据库
                CardRecord record = new CardRecord();
                record.RoomNo = roomNo;
                record.LockNo = lockNo;
                record.GuestName = guestName;
                record.RegisterId = registerId;
                record.CardId = cardId;
                record.SubCardId = subCardId;
                // The database record is written only after the card write succeeds. A failure in
                // the database throws out of IssueCard, so it never returns true without a record.
                CardRecordManager.CreateRemoteCardRecord(record);

                return true;
            }
            else
            {
                ShowReturnInfoDlg(ret);
                return false;
            }
        }

        public bool ReadCard(out long cardNo)
        {
            // Trimmed as in IssueCard, so a card reads with the password it was written with.
            StringBuilder hotelPwd = new StringBuilder(setting.HotelPwd.Trim());
            int lockNo, startSuite, endSuite, cardId, subCardId;
            StringBuilder time = new StringBuilder();

            int ret = BTDoorLockDllImpl.Read_Guest_Card(setting.ReaderType, setting.CardType, setting.Port, setting.Sector, setting.Block, hotelPwd, out lockNo, out startSuite, out endSuite, out cardId, out subCardId, time);

            if (ret != 0)
            {
                ShowReturnInfoDlg(ret);
                cardNo = 0;
                return false;
            }
            else
            {
                // Same packing as IssueCard, so a card issued as 50100501 reads back as 50100501.
                cardNo = lockNo * 100000 + cardId * 100 + subCardId;
                return true;
            }
        }

        public bool EraseCard()
        {
            return true;
        }
        #endregion

        #region 自定义方法

        /// <summary>
        /// 显示操作信息
        /// </summary>
        public static void ShowReturnInfoDlg(int value)
        {
            // Codes without a case, such as 6, leave the message empty and the dialog still opens.
            string str = "";
            switch (value)
            {
                case 0:  //操作成功
                    str = "操作已成功";
                    break;

                //排列串口，以及对设该串口读写操作错误
                case 1:  //串口被占用或没被发现
                    str = "串口被占用或没被发现";
                    break;
                case 2:  //设置串口缓冲区大小错误
                    str = "设置串口缓冲区大小错误";
                    break;
                case 3:  //设置串口事件掩码
                    str = "设置串口事件掩码";
                    break;
                case 4:  //该串口没有打开 
                    str = "该串口没有打开";
                    break;
                case 5:  //该串口已打开
                    str = "该串口已打开";
                    break;

                case 10:  //酒店号码或酒店密码错误
                    str = "酒店号码或酒店密码错误";
                    break;
                case 11:  //卡密码错误
                    str = "卡密码错误";
                    break;
                case 12:  //卡类型错误
                    str = "卡类型错误";
                    break;
                case 255:
                    str = "操作不成功";
                    break;
            }

            MessageBox.Show(str, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 获取卡片ID
        /// </summary>
        private int GetCardId(string registerId, int lockNo)
        {
            // An existing btCard row with this registration ID means the guest already holds a
            // card, whose card number is reused.
            CardRecord record = CardRecordManager.GetRemoteCardRecord(registerId);

            if (record == null)
            {
                //该guest_memo不存在，则创建一个新子卡，根据门锁号确定新的卡号
                return (CardRecordManager.GetRemoteMaxCardId(lockNo))+1;
            }
            else
            {
                return record.CardId;
            }
        }

        /// <summary>
        /// 获取子卡ID
        /// </summary>
        private int GetSubCardId(string registerId, int lockNo)
        {
            // Looked up again here, separately from GetCardId; a registration with no row starts
            // at sub-card 0.
            CardRecord record = CardRecordManager.GetRemoteCardRecord(registerId);

            if (record == null)
            {
                //如果不存在则新建,从0开始
                return 0;
            }
            else
            {
                // The max is found per registration and lock. With -1 for "none", this yields 0.
                return (CardRecordManager.GetRemoteMaxSubCardId(registerId,lockNo))+1;
            }
        }

        /// <summary>
        /// 客人登记ID
        /// </summary>
        /// <returns>返回值为19个字符,依次是年(2位)、月(2位)、日(2位)、时(2位)、分(2位)、秒(2位)、毫秒(3位)、随机(3个数字)、登记单的标志(1位)</returns>
        private string CreateRegisterID()
        {
            DateTime now = DateTime.Now;
            const int randomMax = 10;
            Random random = new Random();

            // Adding 1000 pads the milliseconds to three digits: 7 ms gives 1007, and Substring(1,
            // 3) takes "007". The three random digits are each 0 to 9, from a Random created for
            // this call.
            return now.ToString("yyMMddHHmmss") + (now.Millisecond + 1000).ToString().Substring(1, 3) + random.Next(randomMax) + random.Next(randomMax) + random.Next(randomMax) + "R";
        }
        #endregion
    }
}
