namespace Calvetix.UniversalControl.UI.AutoConfigInterfaces
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUCUIPostAutoConfig IF
    /// </summary>
    public interface IUCUIPostAutoConfig : IUCIFBase
    {
        /// <summary>
        /// Get Device Information
        /// </summary>
        /// <param name="deviceID">Output deviceID</param>
        /// <param name="autoConfigSettings">Output autoConfigSettings</param>
        void GetDeviceInformation(
            [MarshalAs(UnmanagedType.SafeArray)] out string[] deviceID,
            [MarshalAs(UnmanagedType.SafeArray)] out string[] autoConfigSettings);
        
        /// <summary>
        /// Set Device Information
        /// </summary>
        /// <param name="deviceID">Input deviceID</param>
        /// <param name="autoConfigSettings">Input autoConfigSettings</param>
        void SetDeviceInformation(
            [MarshalAs(UnmanagedType.SafeArray)] string[] deviceID,
            [MarshalAs(UnmanagedType.SafeArray)] string[] autoConfigSettings);
        
        /// <summary>
        /// Show Help Window
        /// </summary>
        void ShowHelp();  
    }
}
