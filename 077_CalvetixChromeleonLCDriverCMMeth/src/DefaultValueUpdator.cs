/*
 * Writes one converted value into a Chromeleon method step and reports whether the step counts as
 * updated. For a property step, the value is turned into a primitive and written as a double into
 * a numeric symbol value, or as a string into a string symbol value. A command step reports
 * success without being changed. A null primitive, an unmatched step kind or any exception gives
 * false; PGMStep.Update passes that result to MethodStore.PerformStore.
 */
using System;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class DefaultValueUpdator : IValueUpdator
    {
        /// <summary>
        /// Updatorを更新する
        /// このメソッド以外でPGM値を更新しないこと
        /// (IPGMExpression, ICommandStepParameterListExpressionの
        ///  メソッド使用禁止)
        /// </summary>
        /// <param name="symbolStep">更新するステップ</param>
        /// <param name="propertyValue">更新値</param>
        /// <returns></returns>
        public bool UpdateSymbolStep(
            Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ISymbolStep symbolStep,
            Calvetix.ChromeleonLCDriver.DataConverter.IPropertyValueInternal propertyValue)
        {
            try
            {
                Calvetix.ChromeleonLCDriver.DataConverter.PropertyValueToPrimitiveValue convertValue = new Calvetix.ChromeleonLCDriver.DataConverter.PropertyValueToPrimitiveValue();

                Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPropertyStep propertyStep = symbolStep as Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.IPropertyStep;
                if (propertyStep != null)
                {
                    Dionex.Chromeleon.DDK.V2.Symbols.ISymbolValue symbolValue = propertyStep.SymbolValue;
                    Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue nSymbolValue = symbolValue as Dionex.Chromeleon.DDK.V2.Symbols.INumericSymbolValue;
                    object primitive = convertValue.GetPrimitiveValue(propertyValue);
                    if (primitive == null)
                    {
                        return false;
                    }

                    // The numeric check comes first, so a numeric symbol value given the string
                    // "1.5" receives the double 1.5, parsed under the current culture.
                    if (nSymbolValue != null)
                    {
                        double dVal = Convert.ToDouble(primitive);
                        nSymbolValue.Value = dVal;
                        return true;
                    }

                    Dionex.Chromeleon.DDK.V2.Symbols.IStringSymbolValue sSymbolValue = symbolValue as Dionex.Chromeleon.DDK.V2.Symbols.IStringSymbolValue;
                    if (sSymbolValue != null)
                    {
                        string sVal = Convert.ToString(primitive);
                        sSymbolValue.Value = sVal;
                        return true;
                    }
                }

                // A command step, or a property step whose symbol value is neither numeric nor
                // string, reaches here; only the command step counts as success, and its
                // parameters are left as they are.
                if (symbolStep is Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor.ICommandStep)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }

        }
    }

}
