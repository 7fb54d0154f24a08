/*
 * Writes editor property values back into Chromeleon method steps, and delegates key-value updates
 * to DefaultKeyValueUpdator. UpdateSymbolStep reports through its return value whether the step
 * took the value. Property steps get the raw value converted to double or string to match the
 * symbol type. Command steps count as updated unless they are acquisition on/off commands whose
 * value is 0.
 */
using System;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonDriver.CMMethodUI;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.MethodEditor {
    internal class PDAValueUpdator : IValueUpdator, IKeyValueUpdator {

        private DefaultKeyValueUpdator _keyValueUpdator = new DefaultKeyValueUpdator();

        #region IValueUpdator メンバー

        public bool UpdateSymbolStep(ISymbolStep symbolStep, IPropertyValue propertyValue) {
            try {
                var iPropertyStep = symbolStep as IPropertyStep;
                if (iPropertyStep != null) {
                    ISymbolValue symbolValue = iPropertyStep.SymbolValue;
                    var tmpNumericSymbolValue = symbolValue as INumericSymbolValue;

                    // A null raw value means there is nothing to write, so the step is reported as
                    // not updated.
                    var symbolValueRaw = _keyValueUpdator.GetValue(propertyValue);
                    if (symbolValueRaw == null) {
                        return false;
                    }

                    if (tmpNumericSymbolValue != null) {
                        var value = Convert.ToDouble(symbolValueRaw);

                        // null値を設定できるかどうかのチェック
                        try {
                            if (tmpNumericSymbolValue.AllowNullValue == true) {
                                if (tmpNumericSymbolValue.Value.HasValue == true) {
                                    tmpNumericSymbolValue.Value = null;
                                }
                            }
                        }
                        catch (Exception) {
                            // Warekingで落ちないようにとりあえず例外をダミー化する
                        }

                        tmpNumericSymbolValue.Value = value;
                        return true;
                    }

                    var tmpStringSymbolValue = symbolValue as IStringSymbolValue;
                    if (tmpStringSymbolValue != null) {
                        var value = Convert.ToString(symbolValueRaw);
                        tmpStringSymbolValue.Value = value;
                        return true;
                    }
                }

                // Command symbol
                var iCommandStep = symbolStep as ICommandStep;
                // For AcqOn and AcqOff the value acts as an enable flag: 0 returns false and any
                // other integer returns true; every other command step returns true without
                // reading the value.
                if (iCommandStep != null) {
                    // Command symbolのうち項目が値により有効化されるものがある
                    if (iCommandStep.Symbol.Name == "AcqOn" ||
                        iCommandStep.Symbol.Name == "AcqOff") {
                        var value = Convert.ToInt32(_keyValueUpdator.GetValue(propertyValue));
                        if (value == 0) {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
            catch {
                return false;
            }
        }

        public bool UpdateKeyValue(IUCKeyValue keyValue, IPropertyValue propertyValue) {
            return _keyValueUpdator.UpdateKeyValue(keyValue, propertyValue);
        }

        #endregion
    }
}
