/*
 * Declares a factory building an ICMDevice from the DDK, configuration and remote start port.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMDeviceFactory
    {
        ICMDevice CreateDevice(IDDK ddk, IConfiguration configuration, IInputPort_Provider remoteStartPort);
    }
}
