using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Optional switches read from Calvetix.TalleDex.DALTENIX.OptionalSettings.xml beside this
    /// assembly. A missing or unreadable file gives the defaults below.
    /// </summary>
    [XmlRoot("OptionalSettings")]
    public class OptionalSettings : IOptionalSettings
    {
        private const string SETTINGS_FILE_NAME = "Calvetix.TalleDex.DALTENIX.OptionalSettings.xml";

        public OptionalSettings()
        {
            SendCurrentTime = true;
            TraceMonitorThreadProcessTime = false;
            LoggerAssemblyName = "Calvetix.GCDriver.NCBM3Logger.dll";
            LoggerClassName = "Calvetix.GCDriver.NCBM3Logger.Logger";
            EnabledWriteMonitorDataToWhiteBoard = false;
            LogDownloadParam = false;
            SendSafetyCheckStatusClearCommand = true;
            EnableAdhocRunDefaultValue = true;
        }

        /// <summary>Send the PC clock to the instrument when connecting.</summary>
        public bool SendCurrentTime { get; set; }
        /// <summary>Log how long each monitor cycle takes.</summary>
        public bool TraceMonitorThreadProcessTime { get; set; }
        /// <summary>Logger plug-in (file beside this assembly) implementing INCBMLoggerInner.</summary>
        public string LoggerAssemblyName { get; set; }
        public string LoggerClassName { get; set; }
        /// <summary>Write the monitor values to the white board file after each cycle.</summary>
        public bool EnabledWriteMonitorDataToWhiteBoard { get; set; }
        /// <summary>Log every parameter downloaded to the instrument.</summary>
        public bool LogDownloadParam { get; set; }
        public bool SendSafetyCheckStatusClearCommand { get; set; }
        public bool EnableAdhocRunDefaultValue { get; set; }

        internal static IOptionalSettings Load()
        {
            try
            {
                string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string path = Path.Combine(dir, SETTINGS_FILE_NAME);
                if (File.Exists(path))
                {
                    using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(OptionalSettings));
                        return (OptionalSettings)serializer.Deserialize(stream);
                    }
                }
            }
            catch (Exception)
            {
                // Logging is not available yet (the logger itself is chosen here).
            }
            return new OptionalSettings();
        }
    }
}
