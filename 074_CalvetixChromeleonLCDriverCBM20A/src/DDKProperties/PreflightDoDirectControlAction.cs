/*
 * Checks before a direct-control set goes on. First, the device must support direct control.
 * Second, in demo mode it logs an error for values marked as not usable there. Execute only logs
 * and changes neither the property nor the instrument.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CBM20A.Property.Resources;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Preflight of a direct-control property set: the module must support direct control, and a
    /// value that is not available in demo mode is refused there.
    /// </summary>
    public class PreflightDoDirectControlAction : ISetPropertyAction
    {
        private readonly IDeviceControl _control;
        private readonly DriverLogger _logger;
        private readonly bool _notUseInDemo;

        /// <summary>
        /// notUseInDemo defaults to false, so the demo check is off unless asked for.
        /// </summary>
        public PreflightDoDirectControlAction(IDeviceControl control, DriverLogger logger, bool notUseInDemo = false)
        {
            _control = control;
            _logger = logger;
            _notUseInDemo = notUseInDemo;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // The support warning is logged in every run context, semantic checks and sample runs
            // included, because this test comes first.
            if (!(_control is IDeviceControlDirect))
            {
                _logger.LogMessage(EAuditLevel.Warning, "Module not supported Direct Control.");
                return;
            }
            // Semantic checks and sample runs skip the demo-mode check.
            if (args.RunContext.IsSemanticCheck || args.RunContext.IsSample)
            {
                return;
            }
            if (_notUseInDemo && _control.IsSimulationMode)
            {
                _logger.LogMessage(EAuditLevel.Error, Message.Error_NotAvalilableOnDemo);
            }
        }
    }
}
