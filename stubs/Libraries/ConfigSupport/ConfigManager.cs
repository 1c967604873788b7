// Stand-in for the host's ConfigSupport library: the program's settings, read from
// Data/settings.xml beside HostLibraries.dll.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Entities.SystemInfoEntities;

namespace ConfigSupport
{
    public class ConfigManager
    {
        private static ConfigManager configuration;
        private readonly Dictionary<string, object> settings = new Dictionary<string, object>();

        private ConfigManager(string path)
        {
            XElement root = XDocument.Load(path).Root;
            XElement db = root.Element("DBInfo");
            if (db != null)
            {
                settings["DB_INFO"] = new DBInfoEntity
                {
                    Server = (string)db.Attribute("Server"),
                    Database = (string)db.Attribute("Database"),
                };
            }
        }

        /// <summary>The program's settings, read when first asked for.</summary>
        public static ConfigManager getConfiguration()
        {
            if (configuration == null)
                configuration = new ConfigManager(SettingsFile);
            return configuration;
        }

        /// <summary>The setting under the key ("DB_INFO": a DBInfoEntity), or null for an unknown key.</summary>
        public object getConfig(string key)
        {
            object value;
            return key != null && settings.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>Data/settings.xml beside HostLibraries.dll (or beside the program, if not there).</summary>
        public static string SettingsFile
        {
            get
            {
                string beside = Path.Combine(Path.GetDirectoryName(typeof(ConfigManager).Assembly.Location), "Data", "settings.xml");
                if (File.Exists(beside))
                    return beside;
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "settings.xml");
            }
        }
    }
}
