/*
 * Builds paths inside the executing assembly's directory and finds the directory of the package's
 * UC assemblies. That directory comes from the CustomizedUCPath value when DriverCustomization
 * reports a customization and the value is non-empty. Otherwise it comes from a registry value
 * under HKEY_LOCAL_MACHINE, keyed by the PackageKey read from DefaultConfiguration.xml.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Win32;

namespace Calvetix.ChromeleonGCDriver.Infrastructure
{
    public class PathCreator
    {
        /// <summary>
        /// ドライバー直下のファイルパスを返す
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static String GetUnderDriverFolder(String filename)
        {
            var localDll = Assembly.GetExecutingAssembly();
            String localPath = localDll.Location;
            String localDir = Path.GetDirectoryName(localPath);
            return Path.Combine(localDir, filename);
        }

        public static string GetUCDriverAssemblyDirectroy()
        {
            if (DriverCustomization.HasCustomized)
            {
                var customizedPath = DriverCustomization.GetValue("CustomizedUCPath");
                if (!String.IsNullOrEmpty(customizedPath))
                {
                    // GetDirectoryName drops the last segment, e.g. "C:\UC\Main.dll" gives
                    // "C:\UC", while "C:\UC" gives "C:\".
                    return Path.GetDirectoryName(customizedPath);
                }
            }

            var directoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // A missing file, Driver element or PackageKey element throws here, and the exception
            // propagates to the caller.
            var config = XElement.Load(Path.Combine(directoryName, @"DefaultConfiguration.xml"));

            var descriptor = config.Element("Driver");

            var packageKey = descriptor.Element("PackageKey").Value;

            const String infoPath = @"SoftWare\Calvetix\EvroVik\Packages\";
            var key = infoPath + packageKey;

            // The key is opened read-only and a missing key gives null. The Path value is returned
            // as stored, without taking its directory part, and a non-string value gives null.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key, false);

            if (null == registryKey)
            {
                return null;
            }

            var ucPath = registryKey.GetValue("Path") as String;

            registryKey.Close();

            return ucPath;
        }
    }
}
