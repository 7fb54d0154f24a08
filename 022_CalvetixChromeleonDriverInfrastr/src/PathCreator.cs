/*
 * Resolves file paths for the driver. The first is paths beside the executing assembly. The second
 * is the folder of the package that holds the driver's RC assemblies. That folder comes from
 * CustomizedRCPath in DriverCustomization when it is set. Otherwise it comes from a registry entry
 * keyed by the PackageKey read from DefaultConfiguration.xml.
 */
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace Calvetix.ChromeleonDriver.Infrastructure
{
    public class PathCreator
    {
        public static string GetUnderDriverFolder(string filename)
        {
            var assembly = Assembly.GetExecutingAssembly();
            var driverFilePath = assembly.Location;
            var driverFolderPath = Path.GetDirectoryName(driverFilePath);
            // For example, filename "a.xml" becomes "a.xml" inside the folder that holds this
            // assembly.
            return Path.Combine(driverFolderPath, filename);
        }

        public static string GetRCDriverAssemblyDirectroy()
        {


            /// カスタマイズされていれば直接指定されているので、それを返す
            if (DriverCustomization.HasCustomized)
            {
                var path = DriverCustomization.GetValue("CustomizedRCPath");
                if (!string.IsNullOrEmpty(path))
                {
                    // CustomizedRCPath is treated as a file path, so its containing folder is
                    // returned, not the value itself.
                    return Path.GetDirectoryName(path);
                }
            }

            // ドライバのPackageKeyを取得
            var driverFilePath = Assembly.GetExecutingAssembly().Location;
            var driverDir = System.IO.Path.GetDirectoryName(driverFilePath);
            var confgPath = System.IO.Path.Combine(driverDir, DRIVER_CONFIG_FILE);
            var config = XElement.Load(confgPath);
            // DefaultConfiguration.xml must exist and contain Driver/PackageKey. A missing file or
            // element throws rather than returning null.
            var packageKey = config.Element("Driver").Element("PackageKey").Value;

            // ローカルマシンのレジストリからパッケージが配置されているパスを取得する。
            // 現状レジストリには32bit/64bitのRCパッケージ情報が同一のパスに登録されている。
            var pathKey = RCPackageRegistryKey + packageKey;
            // Opens HKLM\SoftWare\Calvetix\CmDriver2\Packages\<key> read-only. A missing key
            // returns null. A Path value that is not a string also yields null through the "as"
            // cast.
            var regKey = Registry.LocalMachine.OpenSubKey(pathKey, false);
            if (regKey == null)
                return null;
            var packagePath = regKey.GetValue("Path") as string;
            regKey.Close();
            return packagePath;

        }
        private static readonly string DRIVER_CONFIG_FILE = "DefaultConfiguration.xml";
        private static readonly string RCPackageRegistryKey = @"SoftWare\Calvetix\CmDriver2\Packages\";
    }
}
