/*
 * Declares a factory that builds an IDeviceControl per instrument from its name, package key,
 * settings, simulation flag and a pre-logging action. Initialize is a separate call.
 */
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;


namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    public interface IDeviceControlFactory
    {
        #region Methods

        void Initialize();
        IDeviceControl Create(string instrumentName, string packageKey, IDeviceSettings deviceSettings, bool isSimultaionMode, IActionBeforeLogging action);

        #endregion Methods
    }
}
