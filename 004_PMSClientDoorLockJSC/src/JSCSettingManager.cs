/*
 * Supplies one shared settings store, created on the first GetInstance call, that reads and writes
 * JSCSetting under the file name doorlock_jsc_setting.xml through its SettingManager base.
 */
namespace PMS.Client.DoorLock.JSC
{
    public class JSCSettingManager : SettingManager<JSCSetting>
    {
        private static JSCSettingManager settingManager;

        /// <summary>
        /// Private, so instances come only from GetInstance.
        /// </summary>
        private JSCSettingManager()
        {
        }

        /// <summary>
        /// 获取配置管理对象实例
        /// </summary>
        /// <returns>管理器</returns>
        public static JSCSettingManager GetInstance()
        {
            if (settingManager == null)
            {
                settingManager = new JSCSettingManager();
            }
            return settingManager;
        }

        /// <summary>
        /// 获取文件名称
        /// </summary>
        /// <returns>文件名称</returns>
        protected override string GetFileName()
        {
            return "doorlock_jsc_setting.xml";
        }
    }
}
