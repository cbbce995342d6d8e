/*
 * Supplies one shared settings manager for these lock settings and names the file that the
 * inherited LoadSetting reads.
 */
namespace PMS.Client.DoorLock.BT
{
    public class BTSettingManager : SettingManager<BTSetting>
    {
        private static BTSettingManager settingManager = null;

        BTSettingManager()
        {
        }

        /// <summary>
        /// 得到一个<see cref="BTSettingManager"/>的实例
        /// </summary>
        public static BTSettingManager GetInstance()
        {
            // Created on first call and reused after that, so BTDoorLock and CardRecordManager
            // share one manager.
            if (settingManager == null)
            {
                settingManager = new BTSettingManager();
            }

            return settingManager;
        }

        /// <summary>
        /// 得到设置文件名
        /// </summary>
        protected override string GetFileName()
        {
            return "doorlock_bt_setting.xml";
        }
    }
}
