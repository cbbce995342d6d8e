/*
 * Supplies the settings file name for BW door lock settings through a single shared SettingManager
 * instance.
 */
namespace PMS.Client.DoorLock.BW {
    public class BWSettingManager : SettingManager<BWSetting> {

        private static BWSettingManager settingManager;

        private BWSettingManager() {}

        /// <summary>
        /// Created lazily on the first call and then reused.
        /// </summary>
        public static BWSettingManager GetInstance() {
            if (settingManager == null) {
                settingManager = new BWSettingManager();
            }
            return settingManager;
        }

        protected override string GetFileName() {
            return "doorlock_bw_setting.xml";
        }
    }
}
