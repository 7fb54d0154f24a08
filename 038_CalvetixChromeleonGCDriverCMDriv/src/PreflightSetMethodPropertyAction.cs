/*
 * Preflight handler for method properties. It first validates integer values against the named
 * values. If the value is valid and the run is manual, it queues an audit message on the run's
 * RunContextData instead of logging it immediately. The message uses ERROR_MESSAGE formatted with
 * the property name and is logged at EAuditLevel.Message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.DriverEngine;

namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
	public class PreflightSetMethodPropertyAction : ISetPropertyAction
	{
		readonly public static string ERROR_MESSAGE = Messages.ERROR_ManualMethodPropertyExecution;
		readonly private ILoggingAndSystemAudit _logger;

		public PreflightSetMethodPropertyAction(ILoggingAndSystemAudit logger)
		{
			_logger = logger;
		}

		#region

		public  void Execute(SetPropertyEventArgs args)
		{
			// An invalid named value stops processing here, so no manual-execution message is
			// queued for it.
			if (CheckPossibleValues(args) == false)
			{
				return;
			}

			if (args.RunContext.IsManual == false)
			{
				return;
			}

			RunContextData contextData = args.RunContext.CustomData as RunContextData;
			// The delegate captures args and runs whenever RunContextData invokes its queued
			// messages, not during this call.
			contextData.AddManualExecutionAuditMessage(delegate()
			{
				_logger.Execute(
					EAuditLevel.Message, string.Format(ERROR_MESSAGE, args.Property.Name));
			});
		}

		private bool CheckPossibleValues(SetPropertyEventArgs args)
		{
			// Only types restricted to named values are checked. Non-integer args and a null new
			// value also pass unchecked.
			if (args.Property.ValueType.NamedValuesOnly == false) { return true; }

			var intArgs = args as SetIntPropertyEventArgs;
			if (intArgs == null) { return true; }
			if (intArgs.NewValue.HasValue == false){ return true; }

			var valueType = intArgs.Property.ValueType as ITypeInt;
			var symbols = new List<INamedInt>(valueType.NamedValues);
			// The new value must equal one of the type's named values. For example, with named
			// values 0 and 1, setting 2 finds no match, logs ERROR_UnkownSymbol with the value and
			// property name, and returns false.
			var symbol = symbols.FirstOrDefault(m => m.Value == intArgs.NewValue.Value);
			if(symbol == null)
			{
				_logger.Execute(EAuditLevel.Message, 
					string.Format(Messages.ERROR_UnkownSymbol, 
					intArgs.NewValue.Value, intArgs.Property.Name));
				return false;
			}

            return true;
		}


		#endregion

	}

}
