/*
 * Adds two read-write pump flags to the base instrument device settings contract.
 */
namespace Calvetix.ChromeleonLCDriver.CBM20A.Configuration
{
    public interface ICBMDeviceSettings :
        Calvetix.ChromeleonLCDriver.AbstructInstrument.IDeviceSettings
    {
        bool PumpInstalled { get; set; }

        bool IsFirstPump { get; set; }
    }
}
