using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
	/// <summary>
	/// Guards manual direct-control requests, both property sets and commands. Requests outside a
	/// manual run context return at once. A manual request that arrives while the control state is
	/// not DDK idle is logged and audited as an error that names the target. Initialize must run
	/// before either Execute, because both read _controlState. Neither method cancels or changes
	/// the request itself.
	/// </summary>
	public class DirectControlPreflightSetAction : ISetPropertyDirectAction, IPreflightCommandDirectAction  
	{
        LoggingAndSystemAudit _loggingAudit;

		private readonly CMPropertyId _id;
        private ControlIFCollection _controlIFList;
        private UnifiedControlState _controlState;

        public DirectControlPreflightSetAction(CMPropertyId id, LoggingAndSystemAudit loggingAudit)
		{
			_id = id;
            _loggingAudit = loggingAudit;
		}

        public void Initialize(ControlIFCollection controlIFList, UnifiedControlState controlState)
        {
            _controlIFList = controlIFList;
            _controlState = controlState;
            
        }
		
		public void Execute(SetPropertyEventArgs args)
		{
            // Sets made by a method or run are not checked here.
            if (!args.RunContext.IsManual)
            {
                return;
            }

            if (!_controlState.IsInDDKIdle())
            {
                string ddkKey, section, method;
                _id.GetDDKKey(out ddkKey, out section, out method);

                // Builds the name used in the message: section "Oven" with key "Temp" gives
                // "Oven.Temp", and an empty or null section gives "Temp".
                string target = string.IsNullOrEmpty(section) ? ddkKey : section + "." + ddkKey;

                _loggingAudit.Execute(EAuditLevel.Error,
                           string.Format(Messages.ERROR_ManualDuringRunExecution, target));
                return;
            }

		}

		public void Execute(CommandEventArgs args)
		{
            if (!args.RunContext.IsManual)
            {
                return;
            }

            // Same check and message as the property-set path.
            if (!_controlState.IsInDDKIdle())
            {
                string ddkKey, section, method;
                _id.GetDDKKey(out ddkKey, out section, out method);

                string target = string.IsNullOrEmpty(section) ? ddkKey : section + "." + ddkKey;

                _loggingAudit.Execute(EAuditLevel.Error, 
                    string.Format(Messages.ERROR_ManualDuringRunExecution, target));
                return;
            }

		}
    }
}
