/*
 * Preflight handler for property sets. It first rejects integer values missing from the property's
 * named-value list by logging an unknown-symbol error. Only for values that pass does it, in
 * manual runs, queue a manual-execution error on the run context data. CheckPossibleValues returns
 * false to stop Execute after it has logged.
 */
using Dionex.Chromeleon.Symbols;
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CMDriver {
    /// <summary>
    /// プリフライトのMethodPropertyアクション.
    /// </summary>
    public class PreflightSetMethodPropertyAction : ISetPropertyAction {
        private readonly DriverLogger _logger;

        /// <summary>
        /// 生成.
        /// </summary>
        /// <param name="logger">ログ.</param>
        public PreflightSetMethodPropertyAction(DriverLogger logger) {
            _logger = logger;
        }

        /// <summary>
        /// 実行.
        /// </summary>
        /// <param name="args">引数.</param>
        public void Execute(SetPropertyEventArgs args) {
            // A rejected value logs only the unknown-symbol error; the manual-execution message is
            // not queued for it.
            if (!CheckPossibleValues(args)) {
                return;
            }

            if (!args.RunContext.IsManual) {
                return;
            }

            (args.RunContext.CustomData as RunContextData).AddManualExecutionAuditMessage(() => _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Property.Name)));
        }

        private bool CheckPossibleValues(SetPropertyEventArgs args) {
            // Properties that accept free values skip the lookup entirely.
            if (!args.Property.ValueType.NamedValuesOnly) {
                return true;
            }

            SetIntPropertyEventArgs intArgs = args as SetIntPropertyEventArgs;

            // Non-integer argument types, and sets with no NewValue, are accepted without a check.
            if (intArgs == null) {
                return true;
            }

            if (!intArgs.NewValue.HasValue) {
                return true;
            }

            // Example: with named values 0 and 1 and a NewValue of 2, no match is found, so the
            // error cites 2 and the property name.
            if(new List<INamedInt>((args.Property.ValueType as ITypeInt).NamedValues).FirstOrDefault(m=> m.Value == intArgs.NewValue.Value) == null) {
                _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_UnkownSymbol, intArgs.NewValue.Value, intArgs.Property.Name));
                return false;
            }

            return true;
		}
    }
}
