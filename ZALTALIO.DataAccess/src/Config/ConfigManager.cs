using System;
using System.IO;
using System.Xml.Serialization;

namespace ZALTALIO.Config
{
    /// <summary>
    /// Loads a settings class from the XML file named after it (e.g. WebsiteUrlInfo.config) in the
    /// program's folder.
    /// </summary>
    public class ConfigManager
    {
        public static T LoadConfig<T>()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeof(T).Name + ".config");
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
