using PMS.Client;

namespace PMS.Client.DoorLock.Elite
{
	/// <summary>
	///设置信息管理
	/// </summary>
	public class EliteICSettingManager : SettingManager<EliteICSetting>
	{
		/// <summary>
		/// Single shared instance; GetInstance has no locking, so it is meant to be called from the
		/// UI thread.
		/// </summary>
		private static EliteICSettingManager settingManager;

		/// <summary>
		/// 构造函数
		/// </summary>
		private EliteICSettingManager()
		{

		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <returns></returns>
		public static EliteICSettingManager GetInstance()
		{
			if ( settingManager == null )
			{
				settingManager = new EliteICSettingManager();
			}
			return settingManager;
		}

		/// <summary>
		/// 取得文件名
		/// </summary>
		/// <returns></returns>
		protected override string GetFileName()
		{
			// Settings for this lock persist in this file; changing the name loses the stored card
			// counter and port choice.
			return "doorlock_elite_ic_setting.xml";
		}
	}
}
