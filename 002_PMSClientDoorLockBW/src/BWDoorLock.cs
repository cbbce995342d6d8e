/*
 * Drives a BW card encoder for the PMS client through a native USB or serial library, with the
 * configured port choosing the library. The constructor loads the shared setting. Init opens a
 * serial port and EndSession closes it; both do nothing for USB (port 0). IssueCard builds one
 * ASCII key string, takes the next card number from a counter kept in the setting, and writes the
 * string to the card. ReadCard reads a card and parses its number back. Any nonzero native code is
 * shown in a modal error box and returned as false.
 */
using System;
using System.Text;
using PMS.Client;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.BW {
    public class BWDoorLock : IDoorLock {

        /// <summary>
        /// Loaded once per instance, so settings saved later by the settings form only take effect
        /// in a new instance; GetCardNo changes and stores this same object.
        /// </summary>
        private BWSetting setting;

        public BWDoorLock() {
            // A missing settings file gives a default BWSetting, as in the settings form.
            this.setting = BWSettingManager.GetInstance().LoadSetting();

            if (this.setting == null) {
                this.setting = new BWSetting();
            }
        }

        #region IDoorLock 成员

        public bool Init() {
            if (this.setting.Port != 0) {
                // Opens COM port N (1 to 6) at a fixed 9600 baud. USB needs no open call here.
                int result = BWDoorLockDllImpl.dev_opencom(setting.Port, 9600);
                if (result != 0) {
                    ShowReturnInfoDlg(result);
                    return false;
                }
            }

            return true;
        }

        public bool EndSession() {
            if (this.setting.Port != 0) {
                int result = BWDoorLockDllImpl.dev_closecom();
                if (result != 0) {
                    ShowReturnInfoDlg(result);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Of the parameters, only the room number and the four date and time values reach the
        /// card. yyMMdd gives six digits and HHmm gives four in 24-hour form, so 14:05 becomes
        /// 1405. The string is A, password, room, check-out date and time, check-in date and time,
        /// then six hex digits of card number.
        /// </summary>
        public bool IssueCard(String registerId, String roomBuildingCode, String roomFloorCode, String roomNo, String guestName, DateTime checkInDate, DateTime checkInTime, DateTime checkOutDate, DateTime checkOutTime, out long cardNo) {
            String keyinfo = "";
            keyinfo += 'A';
            keyinfo += setting.Password;
            keyinfo += roomNo;
            keyinfo += checkOutDate.ToString("yyMMdd");
            keyinfo += checkOutTime.ToString("HHmm");
            keyinfo += checkInDate.ToString("yyMMdd");
            keyinfo += checkInTime.ToString("HHmm");
            // The counter is advanced and saved before the write, so a failed write still uses up
            // that number.
            String cardNoString = this.GetCardNo();
            keyinfo += cardNoString;


            int retValue = 0;
            if (setting.Port == 0) {//usb
                retValue = BWDoorLockDllImpl.st_wrkeycard_usb(setting.Ictype, keyinfo);
                // The buzzer sounds whether or not the write succeeded, and its return code is
                // ignored.
                BWDoorLockDllImpl.dev_openbuzz_usb(setting.Ictype);
            } else {//com
                retValue = BWDoorLockDllImpl.st_wrkeycard_com(setting.Ictype, keyinfo);
                BWDoorLockDllImpl.dev_openbuzz_com(setting.Ictype);
            }

            if (retValue == 0) {
                // The hex string becomes the returned number; for example, "10002A" gives 1048618.
                cardNo = Convert.ToInt64(cardNoString, 16);
                return true;
            } else {
                ShowReturnInfoDlg(retValue);
                cardNo = 0;
                return false;
            }

        }

        public bool ReadCard(out Int64 cardNo) {
            // The buffer goes in holding the password and comes back filled by the library. Its
            // capacity of 255 sets the space offered to the native code.
            StringBuilder buffer = new StringBuilder(255);
            buffer.Append(setting.Password);
            int retValue = 0;
            if (setting.Port == 0) {//usb
                retValue = BWDoorLockDllImpl.st_rdkeycard_usb(setting.Ictype, buffer);
                BWDoorLockDllImpl.dev_openbuzz_usb(setting.Ictype);
            } else {//com
                retValue = BWDoorLockDllImpl.st_rdkeycard_com(setting.Ictype, buffer);
                BWDoorLockDllImpl.dev_openbuzz_com(setting.Ictype);
            }

            if (retValue != 0) {
                ShowReturnInfoDlg(retValue);
                cardNo = 0;
                return false;
            }

            // The card number is the six hex characters at offset 35 of the returned text. A reply
            // shorter than 41 characters makes Substring throw, and non-hex text makes Convert
            // throw.
            String infoData = buffer.ToString().Substring(35, 6);
            cardNo = Convert.ToInt64(infoData, 16);
            return true;
        }

        public bool EraseCard() {
            return true;
        }

        /// <summary>
        /// Returns the current counter as six hex digits and stores the next value. After the first
        /// call the counter stays between 1048576 (0x100000) and 15728623 (0xEFFFEF). From
        /// 0xEFFFEF, adding 1 gives 15728624, the modulo turns that into 0, and the floor lifts it
        /// back to 0x100000, so every number issued after the first has six digits.
        /// </summary>
        private String GetCardNo() {
            // On a first run CurrentCardNo is 0, padded like every number to six hex digits.
            int oldValue = setting.CurrentCardNo;
            setting.CurrentCardNo = (setting.CurrentCardNo + 1) % 15728624;
            if (setting.CurrentCardNo < 1048576) {
                setting.CurrentCardNo += 1048576;
            }
            // Saving here keeps the counter across restarts; without it, each session would
            // reissue the same numbers.
            BWSettingManager.GetInstance().StoreSetting(setting);
            return Convert.ToString(oldValue, 16).PadLeft(6, '0');
        }

        #endregion

        /// <summary>
        /// Maps a native return code to a Chinese message and shows it modally. A code that is not
        /// listed gives an empty message under the same error title.
        /// </summary>
        private static void ShowReturnInfoDlg(int value) {
            String message = "";
            switch (value) {
                case 0:
                    message = "操作成功";
                    break;
                case 1:
                    message = "失败";
                    break;
                case 2:
                    message = "卡类型错误";
                    break;
                case 3:
                    message = "无卡";
                    break;
                case 4:
                    message = "通讯错误";
                    break;
                case 5:
                    message = "地址错误";
                    break;
                case 6:
                    message = "长度错误";
                    break;
                case 7:
                    message = "数据错误 非ASCII码";
                    break;
                case 8:
                    message = "密码错";
                    break;
                case 9:
                    message = "本接口不支持本卡类型";
                    break;
                case 10:
                    message = "ST_DATACHECKERR数据校验错";
                    break;
                case 11:
                    message = "ST_NOSYSCARDERR非本系统卡片";
                    break;
                case 12:
                    message = "无法获得USB设备参数，需安装设备及驱动";
                    break;
                case 13:
                    message = "无法获得USB设备路径参数";
                    break;
                case 14:
                    message = "打开USB设备错误";
                    break;
                case 40:
                    message = "非注销卡";
                    break;
                case 41:
                    message = "注销卡";
                    break;
                case 51:
                    message = "非空白卡";
                    break;
                case 52:
                    message = "空白卡";
                    break;
                case 255:
                    message = "MI_NOTAGERR无卡";
                    break;
                case 254:
                    message = "MI_CRCERR CRC校验错";
                    break;
                case 253:
                    message = "MI_EMPTY值溢出";
                    break;
                case 252:
                    message = "MI_AUTHERR验证密码失败";
                    break;
                case 251:
                    message = "MI_PARITYERR奇偶校验错";
                    break;
                case 250:
                    message = "MI_CODEERR通信错误";
                    break;
                case 248:
                    message = "MI_SERNRERR错误的序列号";
                    break;
                case 247:
                    message = "MI_KEYERR密码错误";
                    break;
                case 246:
                    message = "MI_NOTAUTHERR未校验密码";
                    break;
                case 245:
                    message = "MI_BITCOUNTERR接收的数据位错误";
                    break;
                case 244:
                    message = "MI_BYTECOUNTERR接收的数据字节错误";
                    break;
                case 242:
                    message = "MI_TRANSERR Transfer错误";
                    break;
                case 241:
                    message = "MI_WRITERR写失败";
                    break;
                case 240:
                    message = "MI_INCRERR加值失败";
                    break;
                case 239:
                    message = "MI_DECRERR减值失败";
                    break;
                case 238:
                    message = "MI_READERR读失败";
                    break;
                case 237:
                    message = "MI_OVFLERR FIFO溢出";
                    break;
                case 235:
                    message = "MI_FRAMINGERR数据帧错误";
                    break;
                case 232:
                    message = "MI_COLLERR通信失败";
                    break;
                case 231:
                    message = "MI_RESETERR初试错误";
                    break;
                case 230:
                    message = "MI_INTERFACEER接口错误";
                    break;
            }

            MessageBox.Show(message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

    }
}
