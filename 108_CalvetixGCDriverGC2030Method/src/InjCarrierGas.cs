/*
 * Builds and holds the carrier-gas settings of one injector in a GC2030 method: a control-mode
 * selector plus pressure, total flow, column flow, linear velocity, purge flow and split ratio
 * inputs. The constructor stores the injector configuration, then Initialize derives limits,
 * defaults and enable flags from the injector type and flow unit type. It also gives each input a
 * condition tied to the injection-mode data ID and to the control-mode ID. Initialize must create
 * FlowCtrlMode before the condition getters run, because they read its ID. CreateChanged and
 * UpdateByOtherID copy values between instances built from the same construction arguments.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030Method
{
    public class InjCarrierGas : StructDataBase<InjCarrierGas>
    {
        /// <summary>
        /// True in every case except split mode Direct together with control mode Flow. For
        /// example, Direct and Press gives true, and Direct and Flow gives false.
        /// </summary>
        private static readonly Func<SPLMode, CARCtrlMode, bool> SP_CONTROL = (splMode, flowMode) => splMode != SPLMode.Direct || flowMode != CARCtrlMode.Flow;
        private static readonly Func<CARCtrlMode, bool> PRESS_ONLY = (flowMode) => flowMode == CARCtrlMode.Press;
        private static readonly Func<CARCtrlMode, bool> LV_ONLY = (flowMode) => flowMode == CARCtrlMode.LinerVel;
        /// <summary>
        /// True for every control mode other than Flow. OCI and DINJ-with-DAMC injectors use it
        /// when InjMethodCtrlOnly is off.
        /// </summary>
        private static readonly Func<CARCtrlMode, bool> NO_PLANTYPE = (flowMode) => flowMode != CARCtrlMode.Flow;
        /// <summary>
        /// Always returns true, so the two-enum condition built on it never turns the field off
        /// because of split or control mode.
        /// </summary>
        private static readonly Func<SPLMode, CARCtrlMode, bool> INJECTION_MODE_COND = (splMode, flowMode) => true;
        /// <summary>
        /// Used by the split-ratio condition of split-capable injectors, so the ratio is off only
        /// in Direct mode.
        /// </summary>
        private static readonly Func<SPLMode, bool> SPLMODE_COND = (splMode) => splMode != SPLMode.Direct;
        /// <summary>
        /// Always true, so the split ratio of other injector types does not depend on the split
        /// mode.
        /// </summary>
        private static readonly Func<SPLMode, bool> SPLMODE_WITHOUT_PTV_COND = (splMode) => true;
        public InjCarrierGasControlMode FlowCtrlMode { get; private set;}
        public PressureDoubleDataInput Pressure { get; private set; }
        public TotalFlowData TotalFlow { get; private set; }
        public ColumnFlowData ColumnFlow { get; private set; }
        public OnOffDoubleDataInput LinearVelocity { get; private set; }
        public OnOffDoubleDataInput PurgeFlow { get; private set; }
        public OnOffDoubleDataAllowedInput SplitRatio { get; private set; }

        /// <summary>
        /// Copies each setting's current value from another instance into this one's existing
        /// objects, field by field. Limits, conditions and IDs stay as this instance built them, so
        /// both instances must expose every property.
        /// </summary>
        internal void UpdateByOtherID(InjCarrierGas injCarrierGas)
        {
            FlowCtrlMode.UpdateByEnum(injCarrierGas.FlowCtrlMode.GetEnumValue());
            Pressure.UpdateByDoubleValue(injCarrierGas.Pressure.GetDoubleValue());
            TotalFlow.UpdateByDoubleValue(injCarrierGas.TotalFlow.GetDoubleValue());
            ColumnFlow.UpdateByDoubleValue(injCarrierGas.ColumnFlow.GetDoubleValue());
            LinearVelocity.UpdateByDoubleValue(injCarrierGas.LinearVelocity.GetDoubleValue());
            PurgeFlow.UpdateByDoubleValue(injCarrierGas.PurgeFlow.GetDoubleValue());
            SplitRatio.UpdateByDoubleValue(injCarrierGas.SplitRatio.GetDoubleValue());
        }

        /// <summary>
        /// Filled with the injector ID to form this object's data ID; an ID of "INJ1" gives
        /// "INJ1_CarrierGas".
        /// </summary>
        private const string DATA_ID_FORMAT = "{0}_CarrierGas";

        private string _injID;
        private InjModuleConfig _injModuleConfig;
        private String _columnTypeID = String.Empty;
        private String _injectionModeDataID;
        private GCPressureUnitMax _gcUnit;

        public InjCarrierGas(string injID, string displayName, bool available,
            InjModuleConfig injModuleConfig, string injectionModeDataID,
            GCPressureUnitMax gcUnit, string columnTypeID) :
            base(string.Format(DATA_ID_FORMAT, injID), displayName, available, false)
        {
            _injID = injID;
            _injModuleConfig = injModuleConfig;
            _injectionModeDataID = injectionModeDataID;
            _gcUnit = gcUnit;
            _columnTypeID = columnTypeID;

            // Runs last so that every field Initialize reads is already set.
            this.Initialize();
        }

        /// <summary>
        /// Builds a fresh instance from the same stored construction arguments, then applies the
        /// new value to it. The current instance is not modified by this method.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            InjCarrierGas changedData = new InjCarrierGas(_injID, GetDisplayName(), IsAvailable(),
                _injModuleConfig, _injectionModeDataID,
                _gcUnit, _columnTypeID);
            changedData.Update(value);
            return changedData;
        }

        private void Initialize()
        {
            EntryIDCreator editorId = new EntryIDCreator(_injID);

            GCZEnumResourceProvider gcEnumResource = new GCZEnumResourceProvider();
            UnitStrings unitString = new UnitStrings();

            // The flow ceiling is 500 when the configured carrier gas is He and 1300 otherwise. It
            // is also 1300 when no module config is given.
            double maxFlowLimit = ((_injModuleConfig != null) && (_injModuleConfig.CarrierGasType.GetEnumValue() == CarGasType.He) ? 500 : 1300);
            
            // With no module config the code falls back to Inj_ID.None, AFC_PU, SingleL, Inj1 and
            // INJ1. Because of None, the total-flow and purge-flow getters then choose the
            // SP_CONTROL condition.
            var injId = _injModuleConfig != null ? _injModuleConfig.UnitType.GetEnumValue() : Inj_ID.None;
            // UnitType and flowUnitType below read the same source and always hold the same value.
            var UnitType = _injModuleConfig != null ? _injModuleConfig.InjFlowCtrl.FlowType.GetEnumValue() : FlowUnitType.AFC_PU;
            var dualMode = _injModuleConfig != null ? _injModuleConfig.InjDualMode.GetEnumValue() : DualMode.SingleL;
            var flowUnitType = _injModuleConfig != null ? _injModuleConfig.InjFlowCtrl.FlowType.GetEnumValue() : FlowUnitType.AFC_PU;
            var injPortNo = _injModuleConfig != null ? _injModuleConfig.InjPortNo.GetEnumValue() : InjNo.Inj1;
            var heaterPort = _injModuleConfig != null ? _injModuleConfig.Heater.Port.GetEnumValue() : HeaterPort.INJ1;
            // The factory uses the injector, flow unit, port, heater and dual-mode values to
            // decide each input's enable flag passed below.
            InjProgramConditionFactory factory = new InjProgramConditionFactory
            (injId, flowUnitType, injPortNo, heaterPort, dualMode);

            // Must be created before any Get...Condition call, since each of those reads
            // FlowCtrlMode.GetID().
            this.FlowCtrlMode = new InjCarrierGasControlMode(
                editorId.Create<InjCarrierGasControlMode>(() => FlowCtrlMode), 
                MethodResource.FlowControlMode, gcEnumResource, false, injId, UnitType,
                _injectionModeDataID);  

            GCPressureMetaData pressMetaData = new GCPressureMetaData(_gcUnit);
            // The pressure upper bound follows the configured pressure unit's kPa maximum, not a
            // fixed constant.
            double maxPressKpa = _gcUnit.MaxkPa.GetDoubleValue();

            IOnOffCondition pressCond = GetPressCondition(injId, UnitType, CARCtrlMode.Press);
            this.Pressure = new PressureDoubleDataInput(
                editorId.Create<PressureDoubleDataInput>(() => Pressure),
                MethodResource.Pressure,
                100, unitString.Get(UnitStrings.Eid.Unit_KPa), 
                0, maxPressKpa, 2 / 20.0,
                factory.IsPressureEnabled(), false,
                pressMetaData, pressCond);

            IOnOffCondition purgeFlowCond = GetPurgeFlowCondition(injId, UnitType);
            // Created before TotalFlow because TotalFlow takes PurgeFlow's ID as an extra
            // condition reference.
            this.PurgeFlow = new OnOffDoubleDataInput(
            editorId.Create<OnOffDoubleDataInput>(() => PurgeFlow),
            MethodResource.PurgeFlow,
            3, unitString.Get(UnitStrings.Eid.Unit_mL_min), 0, maxFlowLimit,
            0.1, factory.IsPurgeFlowEnabled(), false,
            purgeFlowCond
            );

            string totalFlowCondID = this.PurgeFlow.GetID();
            // Only the DAMC flow unit type passes true in this position of the TotalFlow
            // constructor.
            bool totalFlowTimeProgram = UnitType == FlowUnitType.DAMC;
            IOnOffCondition totalFlowCond = GetTotalFlowCondition(injId, UnitType);
            this.TotalFlow = new TotalFlowData(
                editorId.Create<TotalFlowData>(() => TotalFlow),
                MethodResource.TotalFlow, 50, unitString.Get(UnitStrings.Eid.Unit_mL_min),
                0, maxFlowLimit, 0.1,
                factory.IsFlowEnabled(), totalFlowTimeProgram, totalFlowCond, totalFlowCondID);

            bool isAvailable = IsAvailable();
            // OCI injectors, and DINJ with DAFC, get a column flow range of 0.1 to 100. Every
            // other case gets 0.01 up to maxFlowLimit, for example 0.01 to 500 with helium.
            bool injType = injId == Inj_ID.OCI || (injId == Inj_ID.DINJ && UnitType == FlowUnitType.DAFC);

            double colFMin = injType ? 0.1 : 0.01;
            double colFMax = injType ? 100 : maxFlowLimit;
            // The default is 50 for DAFC, 10 for DAMC and 0 for any other flow unit type.
            double defaultColumnFlow = GetColumnFlowDefaultValue(flowUnitType);
            // False when there is no module config, matching the non-helium 1300 flow ceiling
            // above.
            bool IsHeliumCarrier = _injModuleConfig != null ? (_injModuleConfig.CarrierGasType.GetEnumValue() == CarGasType.He) : false;
            ICondition colFCond = GetColumnFlowCondition(injId, UnitType);
            this.ColumnFlow = new ColumnFlowData(
                    editorId.Create<ColumnFlowData>(() => ColumnFlow),
                    defaultColumnFlow, 0, colFMax, colFMin, 
                    factory.IsColumnFlowEnabled(), false,
                    colFCond, IsHeliumCarrier, _columnTypeID);

            IOnOffCondition lvCond = GetLVCondition(injId, UnitType, CARCtrlMode.LinerVel);
            this.LinearVelocity = new OnOffDoubleDataInput(
                editorId.Create<OnOffDoubleDataInput>(() => LinearVelocity),
                MethodResource.LinearVelocity,
                40, unitString.Get(UnitStrings.Eid.Unit_cm_s), 0, 100000,
                0.1, factory.IsLVelocityEnabled(), false,
                lvCond);

            // True only when this data is available and the injector is neither OCI nor DINJ
            // driven by DAFC or DAMC. For example, an available SPL injector gives true, and an
            // unavailable one gives false.
            bool splitRatioDefValueOnOff = isAvailable && !(injId == Inj_ID.OCI || injId == Inj_ID.OCI ||
                injId == Inj_ID.OCI || (injId == Inj_ID.DINJ && 
                (UnitType == FlowUnitType.DAFC || UnitType == FlowUnitType.DAMC)));

            // The default is -1 when the split ratio starts enabled and 0 otherwise.
            double defSplit = (splitRatioDefValueOnOff ? -1 : 0);

            // SplitRatio生成
            EnumOnOffCondition < SPLMode> splRatioCond = GetSplitRatioCondition(injId, UnitType);
            // The range is 0 to 9999.9 in steps of 0.1, passed together with a list holding -1,
            // the same value used as the enabled default above.
            this.SplitRatio = new OnOffDoubleDataAllowedInput(editorId.Create<OnOffDoubleDataAllowedInput>(() => SplitRatio),
                MethodResource.SplitRatio, defSplit, string.Empty, 0, 9999.9, 0.1, splitRatioDefValueOnOff, false,
                new List<double>() { -1 }, splRatioCond);
        }

        /// <summary>
        /// Set Pressure Condition
        /// </summary>
        private IOnOffCondition GetPressCondition(Inj_ID injType, FlowUnitType unitType, CARCtrlMode activeMode)
        {
            // A new settings object is read on each call. When InjMethodCtrlOnly is set, the
            // read-only condition variant is chosen, which also receives the active control mode.
            var settings = new GC2030OptionalSettings();
            // SPL injectors, and DINJ with AFC_PU, enable pressure unless split mode is Direct
            // while control mode is Flow.
            if (injType == Inj_ID.SPL || injType == Inj_ID.SPL || injType == Inj_ID.DINJ && unitType == FlowUnitType.AFC_PU)
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                    SP_CONTROL, activeMode);
                }

                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else if (injType == Inj_ID.OCI || injType == Inj_ID.OCI || (injType == Inj_ID.DINJ && unitType == FlowUnitType.DAMC))
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new EnumOnOffCondition<CARCtrlMode>(FlowCtrlMode.GetID(), PRESS_ONLY);
                }

                return new EnumOnOffCondition<CARCtrlMode>(FlowCtrlMode.GetID(), NO_PLANTYPE);
            }
            else
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                    INJECTION_MODE_COND, activeMode);
                }
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), INJECTION_MODE_COND);
            }
        }

        /// <summary>
        /// Set LinearVelocity Condition
        /// </summary>
        private IOnOffCondition GetLVCondition(Inj_ID injType, FlowUnitType unitType, CARCtrlMode activeMode)
        {
            var settings = new GC2030OptionalSettings();
            // Same injector grouping as the pressure condition. In method-control-only mode, OCI
            // and DAMC injectors enable linear velocity only when the control mode is LinerVel.
            if (injType == Inj_ID.SPL || injType == Inj_ID.SPL || injType == Inj_ID.DINJ && unitType == FlowUnitType.AFC_PU)
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                    SP_CONTROL, activeMode);
                }

                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else if (injType == Inj_ID.OCI || injType == Inj_ID.OCI || (injType == Inj_ID.DINJ && unitType == FlowUnitType.DAMC))
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new EnumOnOffCondition<CARCtrlMode>(FlowCtrlMode.GetID(), LV_ONLY);
                }

                return new EnumOnOffCondition<CARCtrlMode>(FlowCtrlMode.GetID(), NO_PLANTYPE);
            }
            else
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                    INJECTION_MODE_COND, activeMode);
                }
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), INJECTION_MODE_COND);
            }
        }

        /// <summary>
        /// Set SplitRatio Condition
        /// </summary>
        private EnumOnOffCondition<SPLMode> GetSplitRatioCondition(Inj_ID injType, FlowUnitType unitType)
        {
            // Split-capable injectors, meaning SPL, PTV and DINJ with AFC_PU or AFC_PrecutInj,
            // disable the ratio in Direct mode. Any other injector type gets an always-true
            // condition.
            if (injType == Inj_ID.SPL || injType == Inj_ID.SPL || injType == Inj_ID.PTV || (injType == Inj_ID.DINJ && (unitType == FlowUnitType.AFC_PU || unitType == FlowUnitType.AFC_PrecutInj)))
            {
                return new EnumOnOffCondition<SPLMode>(_injectionModeDataID, SPLMODE_COND);
            }
            else
            {
                return new EnumOnOffCondition<SPLMode>(_injectionModeDataID, SPLMODE_WITHOUT_PTV_COND);
            }
        }

        /// <summary>
        /// Set ColumnFlow Condition
        /// </summary>
        private ICondition GetColumnFlowCondition(Inj_ID injType, FlowUnitType flowUnitType)
        {
            var settings = new GC2030OptionalSettings();
            // DAFC is checked before the injector type, so column flow is always on for DAFC
            // whatever the injector.
            if (flowUnitType == FlowUnitType.DAFC)
            {
                return new AlwaysOnCondition();
            }
            if (injType == Inj_ID.SPL || injType == Inj_ID.SPL || injType == Inj_ID.DINJ && flowUnitType == FlowUnitType.AFC_PU)
            {
                if (settings.InjMethodCtrlOnly)
                {
                    // In the read-only variant, Flow is passed as the active mode here, where the
                    // pressure and linear velocity getters pass their own mode.
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                     SP_CONTROL, CARCtrlMode.Flow);
                }
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else if (injType == Inj_ID.OCI || injType == Inj_ID.OCI || (injType == Inj_ID.DINJ && flowUnitType == FlowUnitType.DAMC))
            {
                // OCI injectors, and DINJ with DAMC, use a dedicated condition keyed only on the
                // control-mode ID, with no split-mode input.
                return new InjColumnFlowCondition(FlowCtrlMode.GetID());
            }
            else
            {
                if (settings.InjMethodCtrlOnly)
                {
                    return new TwoEnumOnOffConditionReadOnly(_injectionModeDataID, FlowCtrlMode.GetID(),
                     INJECTION_MODE_COND, CARCtrlMode.Flow);
                }
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), INJECTION_MODE_COND);
            }
        }

        /// <summary>
        /// Set TotalFlow Condition
        /// </summary>
        private IOnOffCondition GetTotalFlowCondition(Inj_ID injType, FlowUnitType flowUnitType)
        {
            // Inj_ID.None, which is the value used when no module config exists, is tested before
            // the flow unit type and falls back to the SP_CONTROL rule.
            if (injType == Inj_ID.None)
            {
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else if (flowUnitType == FlowUnitType.AFC_PU || flowUnitType == FlowUnitType.AFC_PrecutInj)
            {
                return new AlwaysOnCondition();
            }
            else if (flowUnitType == FlowUnitType.DAMC)
            {
                return new AlwaysOnCondition();
            }
            else
            {
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
        }

        /// <summary>
        /// Set PurgeFlow Condition
        /// </summary>
        private IOnOffCondition GetPurgeFlowCondition(Inj_ID injType, FlowUnitType unitType)
        {
            // Purge flow follows SP_CONTROL only for Inj_ID.None or a DAFC unit, and is always on
            // otherwise.
            if (injType == Inj_ID.None)
            {
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else if (unitType == FlowUnitType.DAFC)
            {
                return new TwoEnumOnOffCondition<SPLMode, CARCtrlMode>(_injectionModeDataID, FlowCtrlMode.GetID(), SP_CONTROL);
            }
            else
            {
                return new AlwaysOnCondition();
            }
        }

        /// <summary>
        /// Gives the column-flow default for each flow unit type. For example, DAMC gives 10, and
        /// AFC_PU falls to the default branch and gives 0.
        /// </summary>
        private double GetColumnFlowDefaultValue(FlowUnitType flowUnitType)
        {
            switch (flowUnitType)
            {
                case FlowUnitType.DAFC:
                    return 50;

                case FlowUnitType.DAMC:
                    return 10;

                default:
                    return 0;
            }
        }
    }
}
