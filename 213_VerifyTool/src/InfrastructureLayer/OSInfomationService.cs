using System;

namespace VerifyTool.InfrastructureLayer
{
    /// <summary>
    /// Details of the running operating system; name and edition come from the Windows registry
    /// and are empty elsewhere.
    /// </summary>
    public class OSInfomationService
    {
        private readonly string CURRENT_VERSION_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        public bool Is64bit()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public string GetOSName()
        {
            return new RegistryAccessService().GetStringValue(CURRENT_VERSION_KEY, "ProductName");
        }

        public string GetOSEdition()
        {
            return new RegistryAccessService().GetStringValue(CURRENT_VERSION_KEY, "EditionID");
        }

        public string GetOSVersion()
        {
            return Environment.OSVersion.Version.ToString();
        }

        public string GetSpVersion()
        {
            return Environment.OSVersion.ServicePack;
        }

        /// <summary>
        /// User account control exists on Windows NT 6.0 (Vista) and later.
        /// </summary>
        public bool HasUAC()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6;
        }
    }
}
