/*
 * Exposes the DriverLogger that a device uses for logging.
 */
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMDeviceLoggingService
    {
        DriverLogger Logger { get; }
    }
}
