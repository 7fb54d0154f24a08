/*
 * Double-valued counterpart of the integer preflight handler. A constructor flag can force the
 * named-value check even when the property type does not demand it. A value missing from the named
 * list is logged as an unknown symbol and stops further processing. Accepted values in manual runs
 * queue a manual-execution error on the run context data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
	/// プリフライトのMethodPropertyアクション.
	/// </summary>
	public class PreflightSetMethodPropertyActionDouble : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        /// <summary>
        /// When true, values must match a named value even for properties that allow free values.
        /// </summary>
        private bool _forceNamedValuesOnly;
		
		/// <summary>
		/// 生成.
		/// </summary>
		/// <param name="logger">ログ.</param>
		/// <param name="forceNamedValuesOnly">名前付きの値のみを強制する.</param>
		public PreflightSetMethodPropertyActionDouble(DriverLogger logger, bool forceNamedValuesOnly)
        {
            _logger = logger;
            _forceNamedValuesOnly = forceNamedValuesOnly;
        }
		
		/// <summary>
		/// 実行.
		/// </summary>
		/// <param name="args">引数.</param>
		public void Execute(SetPropertyEventArgs args)
        {
            if (!CheckPossibleValues(args))
            {
                return;
            }

            if (!args.RunContext.IsManual)
            {
                return;
            }

            (args.RunContext.CustomData as RunContextData).AddManualExecutionAuditMessage(() => _logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Property.Name)));
        }

        private bool CheckPossibleValues(SetPropertyEventArgs args)
        {
            // The check runs if either the value type or the flag asks for named values only.
            if (!args.Property.ValueType.NamedValuesOnly && !_forceNamedValuesOnly)
            {
                return true;
            }

            SetDoublePropertyEventArgs doubleArgs = args as SetDoublePropertyEventArgs;

            // Non-double arguments, sets with no NewValue, and value types that are not
            // ITypeDouble all pass unchecked.
            if (doubleArgs == null)
            {
                return true;
            }

            if (!doubleArgs.NewValue.HasValue)
            {
                return true;
            }

            ITypeDouble type = args.Property.ValueType as ITypeDouble;

            if (type == null)
            {
                return true;
            }

            // Matching uses exact double equality. With named values 1.0 and 2.5, a NewValue of
            // 2.50 matches, but 2.4999 is reported.
            if (new List<INamedDouble>(type.NamedValues).FirstOrDefault(m => m.Value == doubleArgs.NewValue.Value) == null)
            {
                _logger.LogMessage(EAuditLevel.Error, String.Format(Message.ERROR_UnkownSymbol, doubleArgs.NewValue.Value, doubleArgs.Property.Name));
                return false;
            }

            return true;
        }
    }
}
