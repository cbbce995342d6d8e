using System.IO;
using System.Xml.Serialization;

namespace PMS.Client
{
    /// <summary>
    /// 设置管理器: keeps one setting object as XML in the file that GetFileName names.
    /// </summary>
    public abstract class SettingManager<T> where T : class
    {
        /// <summary>
        /// 读取设置; null when there is no settings file yet
        /// </summary>
        public T LoadSetting()
        {
            if (!File.Exists(GetFileName()))
            {
                return null;
            }

            using (FileStream stream = File.OpenRead(GetFileName()))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        public void StoreSetting(T setting)
        {
            using (FileStream stream = File.Create(GetFileName()))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, setting);
            }
        }

        protected abstract string GetFileName();
    }
}
