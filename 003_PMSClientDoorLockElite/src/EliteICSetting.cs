/*
 * Holds the port name, password, card flag and issued-card counter that EliteICSettingManager
 * stores under the name doorlock_elite_ic_setting.xml. Fresh instances default to COM1, card flag
 * "10", a null password and counter 0.
 */
using System;

namespace PMS.Client.DoorLock.Elite
{
	/// <summary>
	///Elite门锁设置
	/// </summary>
	[Serializable]
	public class EliteICSetting
	{
		/// <summary>
		/// 串口名称
		/// </summary>
		public string PortName
		{
			get
			{
				return portName;
			}
			set
			{
				portName = value;
			}
		}

		/// <summary>
		/// 系统密码
		/// </summary>
		public string Password
		{
			get
			{
				return password;
			}
			set
			{
				password = value;
			}
		}

		/// <summary>
		/// 卡标志
		/// </summary>
		public string Cardflag
		{
			get
			{
				return cardflag;
			}
			set
			{
				cardflag = value;
			}
		}
		#region 属性
		/// <summary>串口名称</summary>
		private string portName = "COM1";

		/// <summary>系统密码</summary>
		private string password;

		/// <summary>卡标志</summary>
		private string cardflag = "10";

		/// <summary>当前发卡号</summary>
		private int currentCardNo;

		/// <summary>当前发卡号</summary>
		public int CurrentCardNo
		{
			get
			{
				return currentCardNo;
			}
			// Written by EliteICDoorLock after each increment; the settings form has no control
			// for it.
			set
			{
				currentCardNo = value;
			}
		}
		#endregion
	}
}
