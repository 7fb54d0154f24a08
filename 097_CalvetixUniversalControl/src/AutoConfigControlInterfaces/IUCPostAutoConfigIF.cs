using System.Runtime.InteropServices;


namespace Calvetix.UniversalControl.AutoConfigControlInterfaces
{
    /// <summary>
    /// Interface called after the automatic configuration
    /// </summary>
    public interface IUCPostAutoConfigIF : IUCIFBase
    {
        /// <summary>
        /// Returns true if the auto configuration result needs a resolution
        /// </summary>
        /// <param name="deviceID">Device IDs</param>
        /// <param name="autoConfigSettings">Auto configuration settings per device</param>
        /// <returns>True if a resolution is needed</returns>
        bool IsAutoConfigResolutionNeeded([MarshalAs(UnmanagedType.SafeArray)] string[] deviceID,
            [MarshalAs(UnmanagedType.SafeArray)] string[] autoConfigSettings);
    }
}
