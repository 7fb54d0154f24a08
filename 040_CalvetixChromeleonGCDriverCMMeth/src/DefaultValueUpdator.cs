/*
 * Writes one converted property value into a method step. The value is first turned into a plain
 * object, then stored as a double in a numeric symbol value or as text in a string symbol value.
 * Command steps are accepted unchanged, while any other step or any exception yields false.
 */
using System;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class DefaultValueUpdator : IValueUpdator
    {
        public bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValueInternal propertyValue)
        {
            try
            {
                var toPrimitive = new PropertyValueToPrimitiveValue();

                IPropertyStep propertyStep = symbolStep as IPropertyStep;
                if (propertyStep != null)
                {
                    ISymbolValue symbolValue = propertyStep.SymbolValue;

                    // Double or String
                    INumericSymbolValue numValue = symbolValue as INumericSymbolValue;
                    Object primitiveValue        = toPrimitive.GetPrimitiveValue(propertyValue);
                    // A value that cannot be turned into a primitive is reported as not updated
                    // before either target type is tried.
                    if (primitiveValue == null) return false;

                    // 数値型
                    if (numValue != null)
                    {
                        // 単位の違う値が入った場合キャスト時には例外はなげられない。更新をスルーする。
                        double doubleValue = Convert.ToDouble(primitiveValue);
                        numValue.Value = doubleValue;
                        return true;
                    }

                    // 文字列型
                    IStringSymbolValue strValue = symbolValue as IStringSymbolValue;
                    if (strValue != null)
                    {
                        string stringValue = Convert.ToString(primitiveValue);
                        strValue.Value = stringValue;
                        return true;
                    }
                }

                // コマンドは何もしない
                ICommandStep commandStep = symbolStep as ICommandStep;
                if (commandStep != null)
                {
                    return true;
                }

                // Reached when no branch above returned, for example for a property step whose
                // value is neither numeric nor string and which is not a command step.
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
