/*
 * Gives one shared settings manager for the IC lock, created on the first GetInstance call and
 * reused after that; the private constructor blocks other instances, and GetFileName names its XML
 * file.
 */
namespace PMS.Client.DoorLock.Locstar
{
    public class LocstarICSettingManager : SettingManager<LocstarICSetting>
    {
        private static LocstarICSettingManager settingManager;

        private LocstarICSettingManager()
        {

        }

        public static LocstarICSettingManager GetInstance()
        {
            if (settingManager == null)
            {
                settingManager = new LocstarICSettingManager();
            }
            return settingManager;
        }

        protected override string GetFileName()
        {
            return "doorlock_locstar_ic_setting.xml";
        }
    }
}
