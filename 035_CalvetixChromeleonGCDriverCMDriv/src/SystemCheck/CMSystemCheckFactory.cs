/*
 * Builds a CMSystemCheck from the DDK, device, control, instrument name and connection info, plus
 * an audit action created over the same device's IDevice view.
 */
using Dionex.Chromeleon.DDK;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver.SystemCheck
{
    public class CMSystemCheckFactory : ICMSystemCheckFactory
    {
        public ICMSystemCheck Create(IDDK ddk, ICMDevice cmDevice, ISystemCheckControl control, string instrumentName, string connectionInfo, string packageKey, IDeviceSettings configuration)
        {
            return new CMSystemCheck(ddk, cmDevice, control, instrumentName, connectionInfo, new DeviceAuditActionBeforeLogging(cmDevice.AsIDevice()));
        }
    }
}
