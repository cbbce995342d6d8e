/*
 * Drives an IC card encoder through the native calls in EliteICDoorLockDllImpl to issue, read and
 * erase room cards. The constructor loads the saved setting once, and Init opens the port it
 * names, so a change made in the settings form reaches only a new instance. IssueCard builds a
 * digit string from the setting, a six-digit serial and the stay times, then writes it. It returns
 * the serial followed by the room number as the card number. Every native failure shows a message
 * box through ShowReturnInfoDlg and returns false.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PMS.Client.DoorLock.Elite
{
	/// <summary>
	///Elite门锁共通
	/// </summary>
	public class EliteICDoorLock : IDoorLock
	{
		#region 属性

		/// <summary>
		/// Loaded once in the constructor; GetCardNo also changes its counter and saves it back.
		/// </summary>
		private EliteICSetting setting;

		/// <summary>IC卡类型</summary>
		private int cardType = 7;
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public EliteICDoorLock()
		{
			// As in the settings form, a missing settings file gives the defaults.
			setting = EliteICSettingManager.GetInstance().LoadSetting();
			if ( setting == null )
			{
				setting = new EliteICSetting();
			}
		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <returns></returns>
		public bool Init()
		{
			// Opens the port named by the setting, which is COM1 unless changed in the settings
			// form.
			int value = EliteICDoorLockDllImpl.ic_init(setting.PortName);

			if ( value != EliteICDoorLockDllImpl.RETURNCODE_SUCCESS )
			{
				// 显示错误信息
				ShowReturnInfoDlg(value);
				return false;
			}
			return true;
		}

		/// <summary>
		/// 结束
		/// </summary>
		/// <returns></returns>
		public bool EndSession()
		{
			// Closes the session opened by Init, and reports a failure the same way Init does.
			int value = EliteICDoorLockDllImpl.ic_exit();
			if ( value != EliteICDoorLockDllImpl.RETURNCODE_SUCCESS )
			{
				// 显示错误信息
				ShowReturnInfoDlg(value);
				return false;
			}
			return true;
		}

		#region IDoorLock 成员

		/// <summary>
		/// 发新卡
		/// </summary>
		/// <param name="registerId">住宿登记ID</param>
		/// <param name="roomBuildingCode">房间楼号包号</param>
		/// <param name="roomFloorCode">房间楼层号</param>
		/// <param name="roomNo">房间号</param>
		/// <param name="guestName">客人姓名</param>
		/// <param name="checkInDate">入住日期</param>
		/// <param name="checkInTime">入住时间</param>
		/// <param name="checkOutDate">退房日期</param>
		/// <param name="checkOutTime">退房时间</param>
		/// <returns></returns>
		public bool IssueCard(string registerId, string roomBuildingCode, string roomFloorCode, string roomNo, string guestName, DateTime checkInDate, DateTime checkInTime, DateTime checkOutDate, DateTime checkOutTime, out long cardNo)
		{
			// 握手密码
			StringBuilder data = new StringBuilder();
			// Fields are joined with no separators, so each must already have the length the
			// device expects. The order is password, card flag, "00", six-digit serial, room
			// number, "00", start date and time, end date and time.
			data.Append(setting.Password);

			// 芯片标志
			data.Append(setting.Cardflag);

			// 卡类型 卡登录日 时间.
			data.Append("00");

			// 卡序号
			string instanceCardNo = GetCardNo();
			data.Append(instanceCardNo);

			// 房间号
			data.Append(roomNo);


			// 卡类型 卡登录日+时间.
			data.Append("00");
			// 从哪日开始
			data.Append(checkInDate.ToString("yyyyMMdd"));

			// 从那时开始
			data.Append(checkInTime.ToString("HHmm"));

			// 到哪一日结束
			data.Append(checkOutDate.ToString("yyyyMMdd"));
			//取得结束时间
			data.Append(checkOutTime.ToString("HHmm"));
			// The date fields are eight digits and the time fields four, each from its own
			// argument, so only the date of checkInDate and the clock time of checkInTime are
			// used.
			int value = EliteICDoorLockDllImpl.wr_lock(cardType, data);

			if ( value == EliteICDoorLockDllImpl.RETURNCODE_SUCCESS )
			{
				// For serial "000042" and room "0305", the string "0000420305" parses to 420305
				// with its leading zeros dropped; a non-digit room number makes long.Parse throw.
				cardNo = long.Parse(instanceCardNo + roomNo);
				// 发出提示音
				EliteICDoorLockDllImpl.dv_beep(10);
				return true;
			}
			else
			{
				// 显示错误信息
				ShowReturnInfoDlg(value);
				cardNo = 0;
				return false;
			}
		}

		/// <summary>
		/// 读取房卡
		/// </summary>
		/// <param name="cardNo"></param>
		/// <returns></returns>
		public bool ReadCard(out long cardNo)
		{
			// 设置取值范围
			StringBuilder data = new StringBuilder(100);
			// The capacity of 100 sets the size of the buffer the native call fills. The card
			// number is then read from characters 12 through 23, and Substring throws if fewer
			// than 24 come back.
			int value = EliteICDoorLockDllImpl.rd_lock(cardType, data);

			if ( value != EliteICDoorLockDllImpl.RETURNCODE_SUCCESS )
			{
				// 显示错误信息
				ShowReturnInfoDlg(value);
				cardNo = 0;
				return false;
			}

			// 卡号
			cardNo = long.Parse(data.ToString().Substring(12, 12));

			// 发射音乐
			EliteICDoorLockDllImpl.dv_beep(10);

			return true;
		}

		/// <summary>
		/// 擦除卡数据
		/// </summary>
		/// <returns></returns>
		public bool EraseCard()
		{
			// 设置取值范围
			StringBuilder data = new StringBuilder();
			data.Append(setting.Password);
			// Keeps the password prefix used by IssueCard and puts 42 zeros in place of the card
			// fields.
			data.Append("000000000000000000000000000000000000000000");

			int value = EliteICDoorLockDllImpl.wr_lock(cardType, data);

			if ( value != EliteICDoorLockDllImpl.RETURNCODE_SUCCESS )
			{
				// 显示错误信息
				ShowReturnInfoDlg(value);
				return false;
			}

			// 发射音乐
			EliteICDoorLockDllImpl.dv_beep(10);

			return true;
		}
		#endregion


		private string GetCardNo()
		{
			// 发卡序列号加一
			setting.CurrentCardNo = ( setting.CurrentCardNo + 1 ) % 499999;
			// The setting is saved before the card is written, so a failed write still uses up the
			// number.
			EliteICSettingManager.GetInstance().StoreSetting(setting);

			// 取得结果
			string result = setting.CurrentCardNo.ToString();

			// 不足6位补零
			int totalLen = 6;
			// Left-pads to six digits, so 42 becomes "000042"; the modulo keeps values within six
			// digits.
			for ( int i = totalLen - result.Length; i > 0; i-- )
			{
				result = "0" + result;
			}
			return result;
		}

		/// <summary>
		/// 显示错误信息
		/// </summary>
		/// <param name="value"></param>
		private static void ShowReturnInfoDlg(int value)
		{
			string returnInfo = "";
			// Codes 2 and 12 show the same text, and any code not listed leaves returnInfo empty,
			// giving an error box with no message.
			switch ( value )
			{
				case EliteICDoorLockDllImpl.RETURNCODE_SUCCESS:
					returnInfo = "操作成功";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_ERROR:
					returnInfo = "操作失败";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_INVALIDCARD:
					returnInfo = "卡类型错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_TIMEOUT:
					returnInfo = "超时";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_COMMUNICATEERROR:
					returnInfo = "通讯错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_PARAMETERSECTIONERROR:
					returnInfo = "扇区错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_PARAMETERBLOCKERROR:
					returnInfo = "块号错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_PARAMETERDATAERROR:
					returnInfo = "数据格式错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_PASSWORDERROR:
					returnInfo = "卡密码错误";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_CARDERROR:
					returnInfo = "卡损坏";
					break;

				case EliteICDoorLockDllImpl.RETURNCODE_NONECARD:
					returnInfo = "发卡机中无卡";
					break;
				case EliteICDoorLockDllImpl.RETURNCODE_PARAMETERLENGTHERROR:
					returnInfo = "数据长度错误";
					break;
				case EliteICDoorLockDllImpl.RETURNCODE_NOTGUESTROOMCARD:
					returnInfo = "卡类型错误";
					break;
				default:
					break;
			}
			MessageBox.Show(returnInfo, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
