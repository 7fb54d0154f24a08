using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Builds file and folder paths relative to this driver's assembly.
    /// </summary>
    public class PathCreator
    {
        /// <summary>
        /// ドライバー直下のファイルパスを返す
        /// </summary>
        public static String GetUnderDriverFolder(String filename)
        {
            return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), filename);
        }

        /// <summary>
        /// The folder of DriverCustomization.xml's CustomizedUCPath when given, else the Path value
        /// under HKLM\SoftWare\Calvetix\EvroVik\Packages\&lt;PackageKey&gt;, the key read from
        /// DefaultConfiguration.xml (Driver/PackageKey) beside this assembly; null when the package
        /// is not registered.
        /// </summary>
        public static string GetUCDriverAssemblyDirectroy()
        {
            if (DriverCustomization.HasCustomized)
            {
                var customizedPath = DriverCustomization.GetValue("CustomizedUCPath");
                if (!String.IsNullOrEmpty(customizedPath))
                {
                    return Path.GetDirectoryName(customizedPath);
                }
            }

            var config = XElement.Load(GetUnderDriverFolder("DefaultConfiguration.xml"));
            var packageKey = config.Element("Driver").Element("PackageKey").Value;

            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(@"SoftWare\Calvetix\EvroVik\Packages\" + packageKey, false))
            {
                return (null == registryKey) ? null : registryKey.GetValue("Path") as String;
            }
        }
    }
}
