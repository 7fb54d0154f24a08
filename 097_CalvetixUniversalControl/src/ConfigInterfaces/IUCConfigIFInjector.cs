namespace Calvetix.UniversalControl.ConfigInterfaces
{
    /// <summary>
    /// Interface to retrieve information about an injector in the device via an IUCDeviceConfig object.
    /// </summary>
    public interface IUCConfigIFInjector : IUCConfigIFBase
    {
        /// <summary>
        /// Returns information about the injector in the xAnalytical device using an IUCInjectorInfo
        /// object.
        /// </summary>
        /// <param name="injectorInfo">
        /// This returns an IUCInjectorInfo object that contains the available injector information.
        /// </param>
        void GetInjectorInfo(out Calvetix.UniversalControl.DataInterfaces.IUCInjectorInfo injectorInfo);
    }
}
