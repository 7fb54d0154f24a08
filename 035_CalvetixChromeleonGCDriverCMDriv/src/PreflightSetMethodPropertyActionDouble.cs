/*
 * Checks a method property's new double value before it is applied. When named values are
 * required, either by the property's type or by the forceNamedValuesOnly flag, the value must
 * equal one of the type's named values; otherwise an error is logged. For a legal value set during
 * a manual run, Execute hands the run context a delegate that logs an audit error naming the
 * property.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.CMDriver.Resources;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// an action class of ISetDoublePropertyAction
    /// </summary>
    /// <remarks>
    /// check Input value with legal value.
    /// </remarks>
    public class PreflightSetMethodPropertyActionDouble : ISetPropertyAction
    {
        private readonly DriverLogger _logger;
        
        /// <summary>
        /// always just verify it.
        /// </summary>
        private bool _forceNamedValuesOnly;
        /// <summary>
        /// forceNamedValuesOnly makes the named-value check run even for properties whose type does
        /// not restrict them to named values.
        /// </summary>
        public PreflightSetMethodPropertyActionDouble(DriverLogger logger, bool forceNamedValuesOnly)
        {
            _logger = logger;
            _forceNamedValuesOnly = forceNamedValuesOnly;
        }

        /// <summary>
        /// check Input value with legal value.
        /// </summary>
        public void Execute(SetPropertyEventArgs args)
        {
            // check whether NameValue is applied.
            bool isLegal = this.CheckPossibleValues(args);

            // An illegal value has already been logged by CheckPossibleValues, so nothing more is
            // done for it.
            if (!isLegal)
            {
                return;
            }

            if (!args.RunContext.IsManual)
            {
                return;
            }
           RunContextData runContextData = args.RunContext.CustomData as RunContextData;
           // Only the delegate is handed over here; the log call happens whenever RunContextData
           // invokes it.
           runContextData.AddManualExecutionAuditMessage(() =>
           {
               this._logger.LogMessage(EAuditLevel.Error,
                  string.Format(Message.ERROR_ManualMethodPropertyExecution, args.Property.Name));
           });
        }

        /// <summary>
        /// check whether NameValue is applied.
        /// </summary>
        private bool CheckPossibleValues(SetPropertyEventArgs args)
        {
            // If value is stipulated by NamedValue is NOT restricted, return true.
            if (!args.Property.ValueType.NamedValuesOnly && !this._forceNamedValuesOnly)
            {
                return true;
            }

            // Arguments that are not double-typed, a null new value, and a value type that is not
            // ITypeDouble all count as legal, so only a concrete double can fail the check.
            SetDoublePropertyEventArgs doubleArgs = args as SetDoublePropertyEventArgs;
            if (doubleArgs == null)
            {
                return true;
            }

            if (doubleArgs.NewValue == null)
            {
                return true;
            }

            ITypeDouble tyDouble = doubleArgs.Property.ValueType as ITypeDouble;
            if (tyDouble == null)
            {
                return true;
            }

            var namedValueDoubles = new List<INamedDouble>(tyDouble.NamedValues);
            // Matching uses exact == on doubles. With named values 0.0 and 1.0, a new value of 0.5
            // or of 1.0000001 finds no match and is rejected.
            INamedDouble tyDoubleValue = namedValueDoubles.FirstOrDefault(m => m.Value == (double)doubleArgs.NewValue);
            if (tyDoubleValue == null)
            {
                this._logger.LogMessage(EAuditLevel.Error,
                                  string.Format(Message.ERROR_UnkownSymbol, (double)doubleArgs.NewValue, doubleArgs.Property.Name));
                return false;
            }

            return true;
        }
    }
}
