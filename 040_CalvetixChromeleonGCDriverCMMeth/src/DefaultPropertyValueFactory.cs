/*
 * Turns a device's writable symbols and an instrument method's stages into flat lists of property
 * values keyed by DDK IDs, adding a time in minutes to timed steps. CreateByStages walks every
 * stage, time step and symbol step and keeps only steps for this device or its channels. It can
 * then merge those steps over the defaults from CreateDefaultInitialStepValue through
 * FillByDefault. Numeric, string and command values become PropertyValue of double, string and
 * int. Ramp defaults and timed steps carry a time; initial values do not. Resource-based creation
 * is passed unchanged to the UC factory.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.UniversalControl.ProcessInterfaces;
using System;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// デバイスの書き込み可能シンボルとメソッドのステージから、初期値とタイムステップの値を作る。
    /// リソースからの作成はUCのファクトリに任せる。
    /// </summary>
    public class DefaultPropertyValueFactory : IPropertyValueFactory
    {
        /// <summary>
        /// Decides which DDK names are ramp steps and which values are time-step-only; both default
        /// creation and merging rely on it.
        /// </summary>
        IPropertyFilter _filter;
        DefaultPropertyValueFactoryUC _defaultPropertyValueFactoryUC = new DefaultPropertyValueFactoryUC();

        /// <summary>
        /// ランプステップを時間0とみなす許容差(分)
        /// </summary>
        readonly double TIME_EPSILON = 1e-10;

        public DefaultPropertyValueFactory(IPropertyFilter filter)
        {
            _filter = filter;
        }

        /// <summary>
        /// 値のある数値・文字列プロパティとコマンド以外はnullを返す。
        /// </summary>
        IPropertyValueInternal CreateByProperty(DeviceInformation info, string signalID, ISymbol propertySymbol)
        {
            // ステップ側(SymbolToIDConverter)と同じ名前(Device/Channel直下からのフルネーム)でIDを作る。
            string ddkName = SymbolInterpreter.GetSymbolFullName(propertySymbol);
            bool isRampStep = _filter.IsRampStepDDKName(ddkName);
            // Built from the unit ID, device order, signal ID and full DDK name; signalID is the
            // dictionary key supplied by GetWritableSymbols.
            string propertyId = PropertyIDCreator.CreateDDKID(info.GetUnitID(), info.GetDeviceOrder(), signalID, ddkName, isRampStep);

            INumericProperty numeric = propertySymbol as INumericProperty;
            // A numeric property without a value falls through to the later string and command
            // checks.
            if (numeric != null && numeric.Value.HasValue)
            {
                // ランプステップの既定値は時間0のステップとして置く。
                return isRampStep ? new PropertyValue<double>(propertyId, 0d, numeric.Value.Value) : new PropertyValue<double>(propertyId, numeric.Value.Value);
            }
            IStringProperty str = propertySymbol as IStringProperty;
            if (str != null && str.Value != null)
            {
                // 空文字は"BlankText"として送り、値なしと区別する。
                string value = string.IsNullOrEmpty(str.Value) ? "BlankText" : str.Value;
                return isRampStep ? new PropertyValue<string>(propertyId, 0d, value) : new PropertyValue<string>(propertyId, value);
            }
            // コマンドは値を持たないので1(実行)とする。
            if (propertySymbol is ICommand)
            {
                return isRampStep ? new PropertyValue<int>(propertyId, 0d, 1) : new PropertyValue<int>(propertyId, 1);
            }
            return null;
        }

        /// <summary>
        /// 書き込み可能シンボルの既定値(初期値)。タイムステップ専用の値は除く。
        /// </summary>
        public List<DDKPropertyValueInternal> CreateDefaultInitialStepValue(DeviceInformation deviceInformation)
        {
            List<DDKPropertyValueInternal> result = new List<DDKPropertyValueInternal>();
            foreach (KeyValuePair<string, List<ISymbol>> kvp in deviceInformation.GetWritableSymbols())
            {
                foreach (ISymbol one in kvp.Value)
                {
                    IPropertyValueInternal v = CreateByProperty(deviceInformation, kvp.Key, one);
                    // Null results and time-step-only values are dropped; each kept value carries
                    // the symbol name and a command flag with it.
                    if (v != null && !_filter.IsTimeStepOnly(v))
                    {
                        result.Add(new DDKPropertyValueInternal(v, one.Name, one is ICommand));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 既定値をステップの値で上書きする。同じIDの初期値と、時間0のステップと同じIDのランプ既定値は除かれる。
        /// </summary>
        public List<DDKPropertyValueInternal> FillByDefault(List<DDKPropertyValueInternal> stepValueCollection, List<DDKPropertyValueInternal> defaultInitialCollection)
        {
            // Copies the defaults, so the caller's list is left untouched.
            List<DDKPropertyValueInternal> results = new List<DDKPropertyValueInternal>(defaultInitialCollection);
            foreach (DDKPropertyValueInternal oneStep in stepValueCollection)
            {
                // Example: the defaults hold initial value A and ramp R at time 0. A step A at 2
                // min removes initial A; a step R at 0 min removes the R default; a step R at 5
                // min leaves the R default, so the ramp keeps its time-0 start. Steps added
                // earlier are also candidates, so a later step with the same ID replaces an
                // earlier initial step.
                results.RemoveAll(one => one.GetID() == oneStep.GetID()
                                         && (!one.IsTimeStep() || (_filter.IsRampStep(one.GetID()) && Math.Abs(oneStep.GetTimeInMin()) < TIME_EPSILON)));
                // Each step is appended after the removals, so the result lists the remaining
                // defaults first and then the steps in input order.
                results.Add(oneStep);
            }
            return results;
        }

        /// <summary>
        /// 他のデバイスのステップやIDに変換できないステップは飛ばす。
        /// </summary>
        public List<DDKPropertyValueInternal> CreateDDKValueByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            List<DDKPropertyValueInternal> converted = new List<DDKPropertyValueInternal>();
            foreach (IStage stage in stages)
            {
                foreach (ITimeStep timeStep in stage.TimeSteps)
                {
                    foreach (ISymbolStep symbolStep in timeStep.SymbolSteps)
                    {
                        // The time comes from the enclosing time step. A null result means the
                        // step belongs to another device or has no convertible ID or value.
                        IPropertyValueInternal v = CreateBySymbolStep(deviceInformation, symbolStep, timeStep.Time);
                        if (v != null)
                        {
                            converted.Add(new DDKPropertyValueInternal(v, symbolStep.Symbol.Name, symbolStep is ICommandStep));
                        }
                    }
                }
            }
            if (!needFillByDefault)
            {
                return converted;
            }
            // The defaults are rebuilt from the device's writable symbols on every call.
            return FillByDefault(converted, CreateDefaultInitialStepValue(deviceInformation));
        }

        public List<IPropertyValueInternal> CreateByStages(DeviceInformation deviceInformation, IStageCollection stages, bool needFillByDefault)
        {
            // Drops the name and command flag and keeps only the property values.
            return CreateDDKValueByStages(deviceInformation, stages, needFillByDefault).ConvertAll(one => one.GetProeprtyValueInternal());
        }

        IPropertyValueInternal CreateBySymbolStep(DeviceInformation deviceInformation, ISymbolStep symbolStep, MethodTime time)
        {
            // このデバイスか、その配下のChannelのシンボルだけを変換する。
            ISymbol devOrCH = SymbolInterpreter.FindDeviceOrCh(symbolStep.Symbol);
            // A step is accepted when its device-or-channel symbol is this device, matched by
            // name, or a channel that IsBelongedCh confirms.
            if (deviceInformation == null || devOrCH == null || ((deviceInformation.GetDeviceName() != devOrCH.Name) && (!deviceInformation.IsBelongedCh(devOrCH))))
            {
                return null;
            }
            // A null or empty ID means the converter could not map the symbol, so the step is
            // skipped.
            string internalDDKIdOrg = deviceInformation.CreateConverter().CreatePropertyValueID(symbolStep.Symbol, symbolStep.TimeStep.Time.IsInitial);
            if (string.IsNullOrEmpty(internalDDKIdOrg))
            {
                return null;
            }
            bool isOnStepTime = !time.IsInitial;
            // Initial steps ignore this time and produce an untimed value.
            double timeInMin = time.Minutes;

            IPropertyStep propStep = symbolStep as IPropertyStep;
            if (propStep != null)
            {
                // SymbolValueでは数値か文字列かだけを見て、値は定数式から読む。
                if (propStep.SymbolValue is INumericSymbolValue)
                {
                    double v = propStep.ValueExpression.ValueAsConstantDouble.Value;
                    return isOnStepTime ? new PropertyValue<double>(internalDDKIdOrg, timeInMin, v) : new PropertyValue<double>(internalDDKIdOrg, v);
                }
                if (propStep.SymbolValue is IStringSymbolValue)
                {
                    string v = propStep.ValueExpression.ValueAsConstantString;
                    return isOnStepTime ? new PropertyValue<string>(internalDDKIdOrg, timeInMin, v) : new PropertyValue<string>(internalDDKIdOrg, v);
                }
            }
            // コマンドは既定値と同じく1とする。
            if (symbolStep is ICommandStep)
            {
                return isOnStepTime ? new PropertyValue<int>(internalDDKIdOrg, timeInMin, 1) : new PropertyValue<int>(internalDDKIdOrg, 1);
            }
            // Steps that are neither numeric or string property steps nor commands give null.
            return null;
        }

        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            return _defaultPropertyValueFactoryUC.CreateByResources(uID, processIF, methodXML, ucIDCollection);
        }
    }
}
