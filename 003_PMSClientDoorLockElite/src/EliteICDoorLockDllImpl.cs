/*
 * Declares the return codes of the native card library and the P/Invoke entry points into
 * elic_32.dll that EliteICDoorLock calls. Every import uses ANSI strings and the Winapi calling
 * convention and returns an int. EliteICDoorLock treats 0 (RETURNCODE_SUCCESS) as success and uses
 * the other codes only to choose the text of its error box.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace PMS.Client.DoorLock.Elite
{
	/// <summary>
	///elite2 dll 调用
	/// </summary>
	public class EliteICDoorLockDllImpl
	{
		/// <summary>操作成功</summary>
		public const int RETURNCODE_SUCCESS = 0;

		/// <summary>操作失败</summary>
		public const int RETURNCODE_ERROR = 1;

		/// <summary>卡类型错误</summary>
		public const int RETURNCODE_INVALIDCARD = 2;

		/// <summary>超时</summary>
		public const int RETURNCODE_TIMEOUT = 3;

		/// <summary>通讯错误</summary>
		public const int RETURNCODE_COMMUNICATEERROR = 4;

		/// <summary>扇区错误</summary>
		public const int RETURNCODE_PARAMETERSECTIONERROR = 5;

		/// <summary>块号错误</summary>
		public const int RETURNCODE_PARAMETERBLOCKERROR = 6;

		/// <summary>数据格式错误</summary>
		public const int RETURNCODE_PARAMETERDATAERROR = 7;

		/// <summary>卡密码错误</summary>
		public const int RETURNCODE_PASSWORDERROR = 8;

		/// <summary>卡损坏</summary>
		public const int RETURNCODE_CARDERROR = 9;

		/// <summary>发卡机中无卡</summary>
		public const int RETURNCODE_NONECARD = 10;

		/// <summary>数据长度错误</summary>
		public const int RETURNCODE_PARAMETERLENGTHERROR = 11;

		/// <summary>卡类型错误</summary>
		public const int RETURNCODE_NOTGUESTROOMCARD = 12;

		/// <summary>
		/// 初始化端口号
		/// </summary>
		/// <param name="portname"></param>
		/// <returns></returns>
		[DllImport("elic_32.dll", EntryPoint = "ic_init", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int ic_init(string portname);

		/// <summary>
		/// Ends the session started by ic_init.
		/// </summary>
		[DllImport("elic_32.dll", EntryPoint = "ic_exit", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int ic_exit();

		/// <summary>
		/// The argument is passed straight through; every call in EliteICDoorLock uses 10.
		/// </summary>
		[DllImport("elic_32.dll", EntryPoint = "dv_beep", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int dv_beep(int beeptime);

		/// <summary>
		/// A StringBuilder is marshaled as an ANSI character buffer, so the digit string built by
		/// the caller goes to the library as single-byte text.
		/// </summary>
		[DllImport("elic_32.dll", EntryPoint = "wr_lock", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int wr_lock(int cardtype, StringBuilder buffer);
		/// <summary>
		/// The native side writes into the buffer, and its capacity, not its current length, limits
		/// how much can come back.
		/// </summary>
		[DllImport("elic_32.dll", EntryPoint = "rd_lock", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int rd_lock(int cardtype, StringBuilder buffer);
		[DllImport("elic_32.dll", EntryPoint = "rd2_4442", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Winapi)]
		public static extern int rd2_4442(int cardtype, int offset, int length, StringBuilder buffer);
	}
}
