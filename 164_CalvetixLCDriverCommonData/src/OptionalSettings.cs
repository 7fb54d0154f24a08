/*
 * Loads one shared settings object on first use. The static constructor installs defaults, then
 * tries to replace them with the XML file of that name found in the folder holding this assembly;
 * any failure keeps the defaults.
 */
using System.IO;
using System.Reflection;
using System.Xml;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// optional setting static class.
    /// </summary>
    public static class OptionalSettings
    {
        private const string OPTIONAL_SETTINGS_XML_FILENAME = "Calvetix.LCDriver.OptionalSettings.xml";
        
        private static OptionalSettingsType _settings;

        static OptionalSettings()
        {
            _settings = new OptionalSettingsType();
            LoadSettings();
        }

        public static IOptionalSettings Settings => _settings;

        private static void LoadSettings()
        {
            OptionalSettingsType optionalSettings = null;
            try
            {
                var xmlPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + OPTIONAL_SETTINGS_XML_FILENAME;
                XmlReader xmlReader = XmlReader.Create(xmlPath);
                optionalSettings = (OptionalSettingsType)OptionalSettingsType.Serializer.Deserialize(xmlReader);
            }
            catch{}

            // A missing file, bad XML or a failed cast all land in the empty catch and leave
            // optionalSettings null, so _settings keeps its defaults.
            if (optionalSettings != null)
            {
                _settings = optionalSettings;
            }
        }
    }
}
