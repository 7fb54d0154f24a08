/*
 * DDK command that starts or aborts the system check, chosen by a flag fixed at construction. The
 * execute event is ignored until Initialize supplies the CMSystemCheck. The preflight event
 * rejects non-manual runs, a start while a check is already running, and an abort while the check
 * is idle. Each rejection logs an error.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	public class SystemCheckCommand : ICMCommand, ICMSymbolSystemCheck
	{
		readonly private bool _isStart;
		readonly private CMPropertyId _id;
		readonly private ICommand _command;
		private CMSystemCheck _systemCheck;
		private ILoggingAndSystemAudit _logger;

		public SystemCheckCommand(bool isStart, CMPropertyId id, ICommand ddkCommand,
			ILoggingAndSystemAudit logger)
		{
			_isStart    = isStart;
			_id         = id;
			_command    = ddkCommand;
			_logger     = logger;
			ddkCommand.OnCommand += ddkCommand_OnCommand;
			ddkCommand.OnPreflightCommand += ddkCommand_OnPreflightCommand;
		}

		static public SystemCheckCommand CreateStart(UCIFUniqueID ifID, string logicalDevcieID,
			ICommand ddkCommand, ILoggingAndSystemAudit logger)
		{
			// Start and abort ids are built identically from the command name; only the isStart
			// flag passed to the constructor differs.
			var id = new CMPropertyId(ifID, logicalDevcieID, true, false, false, ddkCommand.Name, string.Empty);
			return new SystemCheckCommand(true, id, ddkCommand, logger);
		}

		static public SystemCheckCommand CreateAbort(UCIFUniqueID ifID, string logicalDevcieID,
			ICommand ddkCommand, ILoggingAndSystemAudit logger)
		{
			var id = new CMPropertyId(ifID, logicalDevcieID, true, false, false, ddkCommand.Name, string.Empty);
			return new SystemCheckCommand(false, id, ddkCommand, logger);
		}

		//--------------------------------------------------------------------

		private void ddkCommand_OnCommand(CommandEventArgs args)
		{
			// Before Initialize sets the system check, an executed command is silently dropped.
			if (IsInitialized() == false)
			{
				return;
			}

			if (_isStart == true)
			{
				_systemCheck.Start();
			}
			else
			{
				_systemCheck.Abort();
			}
		}

		private void ddkCommand_OnPreflightCommand(CommandEventArgs args)
		{
			// Preflight rejects the command in any non-manual run context, logging an error that
			// names the command.
			if (args.RunContext.IsManual == false)
			{
				_logger.Execute(EAuditLevel.Error, string.Format(Messages.ERROR_ManualMethodPropertyExecution, args.Command.Name));
				return;
			}
			else
			{
				// A start is refused unless the run state is Idle, and an abort is refused when it
				// is Idle. These checks read RunState from the system check set by Initialize.
				if (_isStart == true && _systemCheck.RunState != ESystemCheckRunState.Idle)
				{
					_logger.Execute(EAuditLevel.Error, string.Format(Messages.ERROR_SystemCheckAlreadyRunning));
					return;
				}
				else if (_isStart == false && _systemCheck.RunState == ESystemCheckRunState.Idle)
				{
					_logger.Execute(EAuditLevel.Error, string.Format(Messages.ERROR_SystemCheckIsNotStart));
					return;
				}
			}
		}

		//--------------------------------------------------------------------

		public CMPropertyId ID
		{
			get { return _id; }
		}

		public ISymbol Symbol
		{
			get { return _command; }
		}

		//--------------------------------------------------------------------

		public void Initialize(CMSystemCheck systemCheck)
		{
			_systemCheck = systemCheck;
		}

		public bool IsInitialized()
		{
			return _systemCheck != null;
		}

	}

}
