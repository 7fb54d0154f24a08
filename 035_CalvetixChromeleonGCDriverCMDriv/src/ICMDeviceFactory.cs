/*
 * Contract that builds an ICMDevice from the DDK package and the configuration.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMDeviceFactory
    {
        ICMDevice CreateDevice(IDDK ddk, IConfiguration configuration);
    }
}
