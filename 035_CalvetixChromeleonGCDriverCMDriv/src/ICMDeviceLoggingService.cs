/*
 * Exposes the DriverLogger a device uses for its messages.
 */
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public interface ICMDeviceLoggingService
    {
        DriverLogger Logger { get; }
    }
}
