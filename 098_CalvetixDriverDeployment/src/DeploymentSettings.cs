/*
 * Holds one process-wide DeploymentManagerSettings, loaded once by the static constructor from
 * DeploymentSettings.xml in the executing assembly's folder, and exposes it through Settings as
 * IDeploymentInformation. The defaults are created first, so a missing file or XML the serializer
 * rejects leaves version 1, the placeholder product name and an empty package list in place.
 * MessageCreator reads ProductName through Settings, and the first access triggers the load.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Deployment settings.
    /// </summary>
    public static class DeploymentSettings
    {
        /// <summary>
        /// Settings xml file.
        /// </summary>
        private const string DeploymentSettingsXml = "DeploymentSettings.xml";

        /// <summary>
        /// Settings
        /// </summary>
        private static DeploymentManagerSettings _settings;

        /// <summary>
        /// Initialize.
        /// </summary>
        static DeploymentSettings()
        {
            // Defaults are assigned before loading so Settings is not null even when
            // LoadInformation returns early or deserialization fails.
            _settings = new DeploymentManagerSettings();
            LoadInformation();
        }

        /// <summary>
        /// Load setting information(DeploymentSettings.xml).
        /// </summary>
        private static void LoadInformation()
        {
            DeploymentManagerSettings readSettings = null;

            // For example, an assembly in C:\App gives C:\App\DeploymentSettings.xml.
            string location = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\" + DeploymentSettingsXml;
            if (!File.Exists(location))
            {
                return;
            }

            try
            {
                using (FileStream fileStream = new FileStream(location, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(DeploymentManagerSettings));
                    readSettings = serializer.Deserialize(fileStream) as DeploymentManagerSettings;
                }
            }
            catch (System.Xml.XmlException)
            {
                readSettings = null;
            }
            catch (System.InvalidOperationException)
            {
                // The serializer wraps malformed XML in this exception; fall back to the defaults.
                readSettings = null;
            }

            // A successful read replaces the defaults as a whole, so elements missing from the XML
            // keep the class's field initializers.
            if (readSettings != null)
            {
                _settings = readSettings;
            }
        }

        /// <summary>
        /// Gets DeploySettings.
        /// </summary>
        public static IDeploymentInformation Settings
        {
            get
            {
                return _settings;
            }
        }


    }
}
