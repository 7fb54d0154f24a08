/*
 * Turns the program steps of a Chromeleon run context into the driver's list of property values.
 * Each step is looked up in _ddkDeviceSymbols to find its symbol, property or command. CreateID
 * then builds a PropertyValueId, and a CreatePropertyValue or CreateCommandValue overload wraps
 * the value, with or without the step's retention time. ConvertRunContextForPreviewStart sends
 * AcqOn commands down a separate signal-level path, while ConvertRunContext converts every step
 * and appends a run duration from GetDuration. Both hand their list to CreateFilledByDefault as
 * the last step, and the symbol table given to the constructor is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriverDevice;
using Calvetix.ChromeleonGCDriver.PropertyConverter;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    public class DriverPropertyValueFactory
    {
        #region フィールド
        /// <summary>
        /// Symbol table every conversion goes through: it resolves steps to symbols, properties and
        /// commands, builds the duration ID and produces the final list.
        /// </summary>
        private DDKDeviceControlSymbol _ddkDeviceSymbols;
        /// <summary>
        /// Compared exactly against the step's property or command name; a match forces the Time
        /// value type even when the symbol's ID is not a time ID.
        /// </summary>
        private readonly List<string> RT_ZERO_AS_TIMESTEPS = new List<string> { "AcqOn", "AcqOff", "Inject" };
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddkDeviceSymbols"></param>
        public DriverPropertyValueFactory(DDKDeviceControlSymbol ddkDeviceSymbols)
        {
            _ddkDeviceSymbols = ddkDeviceSymbols;
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// RunContext（クリアに変換する）
        /// </summary>
        /// <param name="runContext"></param>
        public List<IPropertyValueInternal> ConvertRunContextForPreviewStart(IRunContext runContext)
        {
            // Nulls are dropped here so later code reads step members without checks; step order
            // is kept, and the output list follows it.
            List<IProgramStep> steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            List<IPropertyValueInternal> values = new List<IPropertyValueInternal>();

            foreach (IProgramStep step in steps)
            {
                // AcqOn commands never reach ConvertToPropertyValues on this path, so each one
                // yields zero or one signal AcqOn value instead of a method-step value.
                if (this.IsAcqOnStep(step))
                {
                    List<IPropertyValueInternal> manualValues = this.CreateManualAcqOnOffCommand(step);
                    values.AddRange(manualValues);
                }
                else
                {
                    IPropertyValueInternal pv = this.ConvertToPropertyValues(step);
                    // Null means the step was not a recognised method step or carried no value,
                    // and it is simply left out.
                    if (pv != null)
                    {
                        values.Add(pv);
                    }
                }
            }
            // No duration value is added on this preview path, unlike ConvertRunContext.
            return _ddkDeviceSymbols.CreateFilledByDefault(values);
        }

        /// <summary>
        /// RunContext
        /// </summary>
        /// <param name="runContext"></param>
        public List<IPropertyValueInternal> ConvertRunContext(IRunContext runContext)
        {
            List<IPropertyValueInternal> values = new List<IPropertyValueInternal>();

            List<IProgramStep> steps = runContext.ProgramSteps.Cast<IProgramStep>().Where(step => step != null).ToList();

            bool isCreateManualAcqOn = true;

            foreach (IProgramStep step in steps)
            {
                if (isCreateManualAcqOn)
                {
                    if (this.IsAcqOnStep(step))
                    {
                        isCreateManualAcqOn = false;
                    }
                    //Manualの場合はステップAcqOnなしでも0分のステップは有り得る
                    if (0.0 < step.Retention.Minutes)
                    {
                        isCreateManualAcqOn = false;
                    }
                }
                // Every step, AcqOn included, goes through the same conversion here.
                IPropertyValueInternal pv = this.ConvertToPropertyValues(step);
                if (pv != null)
                {
                    values.Add(pv);
                }
            }

            // Taken from the null-filtered step list; for example, AcqOff steps at 10 and 12
            // minutes give 12.
            double duration = GetDuration(steps);
            PropertyValueId id = _ddkDeviceSymbols.CreateDurationTimeID();
            // Appended after all step values, using the two-argument form that also builds untimed
            // Initial values.
            values.Add(new PropertyValue<double>(id, duration));

            return _ddkDeviceSymbols.CreateFilledByDefault(values);
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// コマンドがAcqOnか
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool IsAcqOnStep(IProgramStep step)
        {
            // Only command steps qualify, so a property assignment to something named AcqOn is not
            // an AcqOn step.
            if (!(step is ICommandStep))
            {
                return false;
            }

            ICommandStep cs = (ICommandStep)step as ICommandStep;

            // Case-sensitive exact comparison, so any other spelling is treated as an ordinary
            // command.
            if (cs.Command.Name != "AcqOn")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// AcqOn/AcqOff時間が0もステップがない場合にシグナルが進まないのでAcqOn/AcqOfの属性値を追加する
        /// 通常のデータ取得中に属性値をセットするとAcqOn/AcqOffのステップが処理されない
        /// (ステップがあるときのAcqOnは、ゼロで捨てられちゃう気もするけれど確認してない。Chromeleon側で属性値をステップに追加するのは
        /// やり方が分からず・・・・)
        /// </summary>
        /// <param name="stepAcqOn">AcqOnのステップ</param>
        /// <returns>ディバイス属性</returns>
        private List<IPropertyValueInternal> CreateManualAcqOnOffCommand(IProgramStep stepAcqOn)
        {
            ICommandStep cs = stepAcqOn as ICommandStep;
            if (cs == null)
            {
                return new List<IPropertyValueInternal>();
            }

            // Null when the symbol table has no command for this step's command.
            ICMCommand command = _ddkDeviceSymbols.GetProperty<ICMCommand>(cs.Command);
            if (command == null)
            {
                return new List<IPropertyValueInternal>();
            }

            // Only commands whose ID belongs to a signal produce a value; otherwise the empty list
            // makes the caller add nothing.
            if (!(command as ICMSymbol).ID.IsSignal())
            {
                return new List<IPropertyValueInternal>();
            }

            List<IPropertyValueInternal> values = new List<IPropertyValueInternal>();

            // Built from the command's UCIf, logical device and signal parts via CreateAcqOnID
            // rather than through CreateID.
            PropertyValueId id = PropertyValueId.CreateAcqOnID((command as ICMSymbol).ID.UCIfID,
                                                                (command as ICMSymbol).ID.LogicalDeviceID,
                                                                (command as ICMSymbol).ID.SignalID);
            // Passing false keeps the retention time, so an AcqOn at 0.5 minutes is sent as 0.5
            // minutes with the value 1.
            IPropertyValueInternal value = this.CreateCommandValue(id, cs, false);
            if (value != null)
            {
                values.Add(value);
            }

            return values;
        }

        /// <summary>
        /// IDを作成する
        /// </summary>
        /// <param name="valueType">値のタイプ</param>
        /// <param name="propertyID">プロパティのID</param>
        /// <returns></returns>
        private PropertyValueId CreateID(EPropertyValueType valueType, CMPropertyId propertyID)
        {
            string logicalDeviceID;
            string methodStepID;
            string parameterID;

            // Splits the property ID into the logical device, method step and parameter parts of
            // the key.
            propertyID.GetDDKKey(out logicalDeviceID, out methodStepID, out parameterID);

            string signalID = propertyID.SignalID;

            // IDs with a signal get the six-argument form that includes it; a null or empty signal
            // string falls to the five-argument form.
            if (!string.IsNullOrEmpty(signalID))
            {
                return new PropertyValueId(valueType, propertyID.UCIfID, logicalDeviceID, methodStepID, parameterID, signalID);
            }
            else
            {
                return new PropertyValueId(valueType, propertyID.UCIfID, logicalDeviceID, methodStepID, parameterID);
            }
        }

        /// <summary>
        /// ChromeleonのIStepからIPropertyValueInternalに変換
        /// プログラムステップがメソッドステップか判定できない場合はnull
        /// </summary>
        /// <param name="step"></param>
        /// <returns></returns>
        private IPropertyValueInternal ConvertToPropertyValues(IProgramStep step)
        {
            // Step types are tried in order: property assignment, then command, then ramp; any
            // other type gives null.
            var propertyStep = step as IPropertyAssignmentStep;
            if (propertyStep != null)
            {
                // The symbol lookup only decides the value type; the property lookup below decides
                // whether the step is sent at all, and both must succeed.
                ICMSymbol symbol = _ddkDeviceSymbols.GetProperty<ICMSymbol>(propertyStep.Property);
                if (symbol == null)
                {
                    return null;
                }

                // AcqOn, AcqOff, Inject and time symbols become Time values with a retention time;
                // everything else is Initial and is sent as an initial value without a time.
                EPropertyValueType valueType = RT_ZERO_AS_TIMESTEPS.Contains(propertyStep.Property.Name)
                    ||
                    symbol.ID.IsTime() ? EPropertyValueType.Time : EPropertyValueType.Initial;

                ICMProperty property = _ddkDeviceSymbols.GetProperty<ICMProperty>(propertyStep.Property);
                if (property == null)
                {
                    return null;
                }
                else if (!property.ID.IsMethodStep())
                {
                    // Properties whose ID is not a method step are not sent.
                    return null;
                }

                var id = this.CreateID(valueType, property.ID);

                // Passing true for Initial drops the retention time, so an Initial assignment at 5
                // minutes is sent the same as one at 0.
                return this.CreatePropertyValue(id, propertyStep, valueType == EPropertyValueType.Initial);
            }
            else
            {
                ICommandStep commandStep = step as ICommandStep;
                if (commandStep != null)
                {
                    ICMSymbol symbol = _ddkDeviceSymbols.GetProperty<ICMSymbol>(commandStep.Command);
                    if (symbol == null)
                    {
                        return null;
                    }

                    // Same Time/Initial rule as for property assignments, matched on the command
                    // name, so an Inject command is Time even if its ID is not a time ID.
                    EPropertyValueType valueType = RT_ZERO_AS_TIMESTEPS.Contains(commandStep.Command.Name)
                        ||
                        symbol.ID.IsTime() ? EPropertyValueType.Time : EPropertyValueType.Initial;

                    ICMCommand command = _ddkDeviceSymbols.GetProperty<ICMCommand>(commandStep.Command);
                    if (command == null)
                    {
                        return null;
                    }
                    else if (!command.ID.IsMethodStep())
                    {
                        // Commands whose ID is not a method step are not sent.
                        return null;
                    }
                    var id = this.CreateID(valueType, command.ID);

                    // Command steps carry no value of their own; CreateCommandValue supplies a
                    // constant.
                    return this.CreateCommandValue(id, commandStep, valueType == EPropertyValueType.Initial);
                }
                else
                {
                    IRampStep rampStep = step as IRampStep;
                    if (rampStep != null)
                    {
                        // The ramp is resolved through its start value's property; nothing else of
                        // the ramp is read here.
                        ICMProperty property = _ddkDeviceSymbols.GetProperty<ICMProperty>(rampStep.StartValue.Property);
                        // A ramp has no Time or Initial split; it is always typed Ramp and always
                        // keeps its retention time.
                        if (property == null || !property.ID.IsMethodStep())
                        {
                            return null;
                        }
                        var id = this.CreateID(EPropertyValueType.Ramp, property.ID);

                        return this.CreatePropertyValue(id, rampStep);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// ChromeleonのprogramStepからIPropertyValueInternalに変換
        /// </summary>
        /// <param name="propertyStep"></param>
        /// <returns></returns>
        private IPropertyValueInternal CreatePropertyValue(PropertyValueId id, IPropertyAssignmentStep propertyStep, bool isInitial)
        {
            // The property's type decides which value interface the step value is read as; a
            // property of none of the three types gives null.
            if (propertyStep.Property is IIntProperty)
            {
                IIntPropertyValue vp = propertyStep.Value as IIntPropertyValue;
                if (!vp.Value.HasValue)
                {
                    return null;
                }
                int value = Convert.ToInt32(vp.Value.Value);
                if (!isInitial)
                {
                    // Timed form, carrying the retention minutes; the Initial branch uses the
                    // two-argument form without a time.
                    return new PropertyValue<int>(id, propertyStep.Retention.Minutes, value);
                }
                else
                {
                    return new PropertyValue<int>(id, value);
                }
            }
            else if (propertyStep.Property is IDoubleProperty)
            {
                IDoublePropertyValue vp = propertyStep.Value as IDoublePropertyValue;
                if (!vp.Value.HasValue)
                {
                    return null;
                }
                double value = vp.Value.Value;
                if (!isInitial)
                {
                    return new PropertyValue<double>(id, propertyStep.Retention.Minutes, value);
                }
                else
                {
                    return new PropertyValue<double>(id, value);
                }
            }
            else if (propertyStep.Property is IStringProperty)
            {
                IStringPropertyValue vp = propertyStep.Value as IStringPropertyValue;
                // Only a null string counts as missing here, unlike the int and double branches,
                // which check HasValue.
                if (vp.Value == null)
                {
                    return null;
                }
                string value = vp.Value;
                if (!isInitial)
                {
                    return new PropertyValue<string>(id, propertyStep.Retention.Minutes, value);
                }
                else
                {
                    return new PropertyValue<string>(id, value);
                }
            }
            return null;
        }

        /// <summary>
        /// 型が特定できないのでIRampを使用する
        /// </summary>
        /// <param name="rampStep"></param>
        /// <returns></returns>
        private IPropertyValueInternal CreatePropertyValue(PropertyValueId id, IRampStep rampStep)
        {
            // Only double start values are handled, so any other start value type, or a start
            // without a value, gives null.
            IDoublePropertyValue vp = rampStep.StartValue as IDoublePropertyValue;
            if (vp == null || !vp.Value.HasValue)
            {
                return null;
            }
            double value = vp.Value.Value;
            // The ramp is sent as its start value at the step's retention time.
            return new PropertyValue<double>(id, rampStep.Retention.Minutes, value);
        }

        /// <summary>
        /// ChromeleonのprogramStepからIPropertyValueInternalに変換     
        /// </summary>
        /// <param name="commandStep"></param>
        /// <returns></returns>
        private IPropertyValueInternal CreateCommandValue(PropertyValueId id, ICommandStep commandStep, bool isInitial)
        {
            //0（ゼロ）を指定するとなぜか以降のステップが発火しない(前にゼロ以外の値を発火させていると問題ない）
            //よって0以外を指定する
            if (!isInitial)
            {
                // Timed form with the step's retention; the Initial branch below drops the time
                // but sends the same value 1.
                return new PropertyValue<int>(id, commandStep.Retention.Minutes, 1);
            }
            else
            {
                return new PropertyValue<int>(id, 1);
            }
        }

        /// <summary>
        /// シーケンスの修行時間を取得する
        /// AcqOffを探しその時間を返す
        /// AcqOffがない場合は最終ステップの時間
        /// </summary>
        /// <param name="steps">プログラムステップ</param>
        /// <returns>持続時間</returns>
        private double GetDuration(List<IProgramStep> steps)
        {
            // Only command steps named exactly "AcqOff" count; a property assignment with that
            // name does not.
            var ofAcqOff = steps.Where(step => step is ICommandStep).Cast<ICommandStep>().Where(step => step.Command.Name == "AcqOff");

            if (ofAcqOff.Count() != 0)
            {
                // With several AcqOff steps, the latest one sets the duration.
                return ofAcqOff.Max(step => step.Retention.Minutes);
            }
            else
            {
                // Without an AcqOff step, the latest retention of any step is used; on an empty
                // list Max throws InvalidOperationException.
                return steps.Max(step => step.Retention.Minutes);
            }
        }

        #endregion
    }

}
