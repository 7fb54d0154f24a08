/*
 * Copies a driver property value into a Chromeleon program step. The value is converted to a
 * primitive first and then written according to whether the step's symbol value is numeric or
 * string. Command steps need no value. The boolean result reports whether the step was handled,
 * and any exception is reported as false.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
    using Dionex.Chromeleon.DDK.V2.Symbols;

    using Calvetix.ChromeleonGCDriver.PropertyConverter;

    public class PGMStepUpdater
    {
        public bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValueInternal propertyValue)
        {
            try
            {
                var valueConvertSert = new PropertyValueToPrimitiveValue();
                if (symbolStep is IPropertyStep)
                {
                    var primitiveValue = valueConvertSert.GetPrivitiveValue(propertyValue);

                    var symbolValue = (symbolStep as IPropertyStep).SymbolValue;
                    if (symbolValue is INumericSymbolValue)
                    {
                        // Only int, bool and double are written to numeric symbols; true becomes
                        // 1.0. Any other type falls through and the method returns false.
                        if (primitiveValue is int || primitiveValue is bool || primitiveValue is double)
                        {
                            var numericSymbol = symbolValue as INumericSymbolValue;
                            var doublVal = System.Convert.ToDouble(primitiveValue);
                            // The step is written only when it is unset or holds a different
                            // number.
                            if (!numericSymbol.Value.HasValue || (System.Convert.ToDouble(numericSymbol.Value.Value) != doublVal))
                            {
                                numericSymbol.Value = System.Convert.ToDouble(primitiveValue);
                            }

                            return true;
                        }
                    }

                    if (symbolValue is IStringSymbolValue)
                    {
                        var stringSymbol = symbolValue as IStringSymbolValue;
                        var updateVal = System.Convert.ToString(primitiveValue);
                        if (stringSymbol.Value != updateVal)
                        {
                            // A null or empty value is stored as the literal "BlankText".
                            stringSymbol.Value = string.IsNullOrEmpty(updateVal) ? "BlankText" : updateVal;
                        }

                        return true;
                    }
                }

                // Command steps have no value to write, so they always count as updated.
                if (symbolStep is ICommandStep)
                {
                    return true;
                }
            }
            catch
            {
                // Any exception thrown while converting or writing is reported as a failed update
                // instead of being rethrown.
                return false;
            }

            return false;
        }
    }
}
