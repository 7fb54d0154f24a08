/*
 * Preflight hook that, in a manual context, logs ERROR_ManualMethodPropertyExecution with the
 * symbol name on every attempt, whatever the run state. Non-manual contexts return without
 * logging.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    public class HS20PreflightNotSetPropertyAction : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        private readonly string _ddkName;

        public HS20PreflightNotSetPropertyAction(DriverLogger logger, string ddkName)
        {
            _logger = logger;
            _ddkName = ddkName;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // Only manual edits are reported; the same set from a non-manual context passes
            // silently.
            if (!args.RunContext.IsManual)
                return;

            _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_ManualMethodPropertyExecution, _ddkName));
        }
    }
}
