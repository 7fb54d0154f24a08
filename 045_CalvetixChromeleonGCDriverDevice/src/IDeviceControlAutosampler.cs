/*
 * Declares the autosampler operations: read injector information, perform an injection, and
 * register a handler for missing vials.
 */
using Calvetix.UniversalControl.DataInterfaces;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlAutosampler
    {

        #region Methods

        IUCInjectorInfo GetInjectorInfo();
        void PerformInjection(IUCInjectionInfo injectionInfo);
        void SetMissingVialHandler(IMissingVialHandler handler);

        #endregion Methods
    }
}
