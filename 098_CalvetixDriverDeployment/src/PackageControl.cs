using System.Collections.Generic;
using Microsoft.Win32;
using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Packages of DeploymentSettings.xml, each with the version that Windows Installer has
    /// registered for its product code.
    /// </summary>
    public class PackageControl
    {
        /// <summary>
        /// Windows Installer registers each installed product here, under its product code.
        /// </summary>
        private const string UninstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// Installed version of a product that is not registered; DeploymentInformation reads it
        /// as not installed.
        /// </summary>
        public const string NotInstalled = "Not Installed";

        /// <summary>
        /// A package of the settings with its installed version.
        /// </summary>
        public class Package : PackageInformation
        {
            public string CurrentVersion { get; set; }
            public string LatestVersion { get { return Version; } }
            public string LatestInstallerVersion { get { return InstallerVersion; } }
        }

        /// <summary>
        /// Get the packages of the settings.
        /// </summary>
        /// <param name="installedOnly">true: only the packages that are installed.</param>
        /// <returns>packages in the order of the settings.</returns>
        public List<Package> GetPackageList(bool installedOnly)
        {
            List<Package> list = new List<Package>();
            foreach (PackageInformation info in DeploymentSettings.Settings.PackageList)
            {
                Package package = new Package();
                package.MsiFilePath = info.MsiFilePath;
                package.ProductCode = info.ProductCode;
                package.ProductName = info.ProductName;
                package.Version = info.Version;
                package.InstallerVersion = info.InstallerVersion;
                package.DependentPackageList = info.DependentPackageList;
                package.CurrentVersion = GetInstalledVersion(info.ProductCode);
                if (installedOnly && package.CurrentVersion == NotInstalled)
                {
                    continue;
                }
                list.Add(package);
            }
            return list;
        }

        /// <summary>
        /// Installed version (ProductVersion of the package) or NotInstalled.
        /// </summary>
        private static string GetInstalledVersion(string productCode)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallKey + productCode))
            {
                object version = (key == null) ? null : key.GetValue("DisplayVersion");
                return (version == null) ? NotInstalled : version.ToString();
            }
        }
    }
}
