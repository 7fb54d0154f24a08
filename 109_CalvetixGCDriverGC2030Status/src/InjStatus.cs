/*
 * Builds and refreshes the status items for one GC2030 injection port. The constructor stores the
 * port, CRG and pressure-unit configurations, then Initialize creates every status item once. For
 * each item it decides availability from the port's unit type, flow controller type and dual mode,
 * and for some items it attaches an on/off condition tied to the carrier flow control mode.
 * UpdateBy later copies readings from an injection port controller into those items, checking
 * availability before the temperature and reference-gas reads. CreateChanged rebuilds the object
 * from the same configurations, and GetLineNo and GetInjNo report where the port sits.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;


namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>
    /// Each status item is created once in Initialize and exposed through a property with a private
    /// setter, so outside code only reads the items while UpdateBy calls their update methods.
    /// </summary>
    public class InjStatus : StructDataBase<InjStatus>, ILineModuleStatus
    {
        /// <summary>
        /// May be null; the helpers and GetLineNo then fall back to false, an empty display name or
        /// NotInLine, while GetInjNo and UpdateBy read it without a check and so need it set.
        /// </summary>
        InjModuleConfig _injConfig;
        /// <summary>
        /// Read only when deciding CRGInjUsedTime availability and when passed back in
        /// CreateChanged; a null value leaves that item unavailable.
        /// </summary>
        GCCRG _crgConfig;
        /// <summary>
        /// Handed to both pressure metadata objects built in Initialize and kept for CreateChanged.
        /// </summary>
        GCPressureUnitMax _gcUnit;
        #region フィールドアクセス

        public BoolData IsCarGasOn { get; private set; }
        public DoubleData Temp { get; private set; }
        public DoubleData TempSet { get; private set; }
        public BoolData TempReady { get; private set; }
        /// <summary>
        /// Unlike the other items, created with both flags true and named from
        /// StatusResource.FlowConrolMode without the port name; its live value is what the on/off
        /// conditions of the pressure setpoint, linear velocity and total-flow setpoint items test.
        /// </summary>
        public EnumDataSimple<CarrierFlowCtrlMode> FlowControlMode { get; private set; }
        public EnumDataSimple<CarGasType> CarrierGasType { get; private set; }
        public PressureDoubleData Pressure { get; private set; }
        public PressureDoubleData PressureSet { get; private set; }
        public BoolData PressureReady { get; private set; }
        public DoubleData ColumnFlow { get; private set; }
        public DoubleData ColumnFlowSet { get; private set; }
        public BoolData ColumnFlowReady { get; private set; }
        public OnOffDoubleData LinearVelocity { get; private set; }
        public OnOffDoubleData LinearVelocitySet { get; private set; }
        public OnOffBoolData LinearVelocityReady { get; private set; }
        public DoubleDataAllowed SplitRatio { get; private set; }
        public DoubleDataAllowed SplitRatioSet { get; private set; }
        public BoolData SplitRatioReady { get; private set; }
        public DoubleData TotalFlow { get; private set; }
        public DoubleData TotalFlowSet { get; private set; }
        public BoolData TotalFlowReady { get; private set; }
        public DoubleData RefGasFlow { get; private set; }
        public DoubleData RefGasFlowSet { get; private set; }
        public BoolData RefGasFlowReady { get; private set; }
        public DoubleData PurgeFlow { get; private set; }
        public DoubleData PurgeFlowSet { get; private set; }
        public BoolData PurgeFlowReady { get; private set; }
        public PressureDoubleData PrimaryPressure { get; private set; }
        public IntData SeptumCount { get; private set; }
        public IntData InsertCount { get; private set; }
        //inj→crg のガスライン利用時間
        public DoubleData CRGInjUsedTime { get; private set; }
        #endregion

        /// <summary>
        /// The third base argument is true only when a configuration is given and IsUsing() returns
        /// true; Initialize runs last because its helpers read the three fields set just above.
        /// </summary>
        public InjStatus(string id, string displayName, InjModuleConfig injModuleConfig, GCCRG crgConfig, GCPressureUnitMax gcUnit)
            : base(id, displayName, injModuleConfig != null && injModuleConfig.IsUsing(), true)
        {
            _injConfig = injModuleConfig;
            _crgConfig = crgConfig;
            _gcUnit = gcUnit;
            Initialize();
        }

        void Initialize()
        {
            // Every item's ID is built by this one creator from the port's ID, with each lambda
            // pointing at the property being created.
            EntryIDCreator IDcreater = new EntryIDCreator(base.GetID());

            UnitStrings unitStr = new UnitStrings();

            ///判定で使用する変数定義
            double dAbsoluteMax = Convert.ToDouble(decimal.MaxValue);
            // The double limits are decimal's range converted to double, about plus or minus
            // 7.9e28, and the int limits below are the full Int32 range, so neither pair narrows
            // what a reading can be.
            double dAbsoluteMin = Convert.ToDouble(decimal.MinValue);

            int iAbsoluteMin = Int32.MinValue;
            int iAbsoluteMax = Int32.MaxValue;

            // The two metadata objects differ only in the boolean argument; Pressure and
            // PrimaryPressure share the first, PressureSet uses the second.
            var outletMetaData = new GCStatusPressureMetaData(_gcUnit, false);
            var inletMetaData = new GCStatusPressureMetaData(_gcUnit, true);

            #region data create

            // mode is recomputed before each group of items and passed as the same constructor
            // argument to every item in that group.
            var mode = IsAvailable();
            IsCarGasOn = new BoolData(IDcreater.Create(() => IsCarGasOn), GetDisplayNameFromFormat(StatusResource.INJCarGasOn), true, mode, true);
            // Temperature items are excluded for FLCN_ONLY ports; the UpdateBy method relies on
            // this through Temp.IsAvailable().
            mode = IsAvailable() && !IsUnitType(Inj_ID.FLCN_ONLY);
            Temp = new DoubleData(IDcreater.Create(() => Temp), GetDisplayNameFromFormat(StatusResource.INJTempFormat), 25.0, unitStr.Get(UnitStrings.Eid.Unit_Celsius), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);

            TempSet = new DoubleData(IDcreater.Create(() => TempSet), GetDisplayNameFromFormat(StatusResource.INJTempSetFormat), 25.0, unitStr.Get(UnitStrings.Eid.Unit_Celsius), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);

            TempReady = new BoolData(IDcreater.Create(() => TempReady), GetDisplayNameFromFormat(StatusResource.INJTempReadyFormat), false, mode, true);

            mode = IsAvailable();
            CarrierGasType = new EnumDataSimple<CarGasType>(IDcreater.Create(() => CarrierGasType), GetDisplayNameFromFormat(StatusResource.INJCarrierGasTypeFormat), default(CarGasType), new GCZEnumResourceProvider(), mode, true); 

            FlowControlMode = new EnumDataSimple<CarrierFlowCtrlMode>(IDcreater.Create(() => FlowControlMode), StatusResource.FlowConrolMode, new GCZEnumResourceProvider(), true, true);

            // Without a configuration, or for a controller other than AFC_WBI, the pressure condition
            // is always on. On a AFC_WBI controller it depends on the live FlowControlMode value, so
            // FlowControlMode must be created before this point.
            IOnOffCondition pCondition;
            if (_injConfig == null || !IsFlowCtrl(FlowUnitType.AFC_WBI))
            {
                pCondition = new AlwaysOnCondition();
            }
            else
            {
                pCondition = new EnumOnOffCondition<CarrierFlowCtrlMode>(FlowControlMode.GetID(),
                    one => one != CarrierFlowCtrlMode.TotalFlow);
            }

            // This is the complement of pCondition: on a AFC_WBI controller the total-flow setpoint
            // shows only while the carrier flow mode is TotalFlow, and the pressure-driven items show
            // otherwise.
            IOnOffCondition tCondition;

            if (_injConfig == null || !IsFlowCtrl(FlowUnitType.AFC_WBI))
            {
                tCondition = new AlwaysOnCondition();
            }
            else
            {
                tCondition = new EnumOnOffCondition<CarrierFlowCtrlMode>(FlowControlMode.GetID(),
                    one => one == CarrierFlowCtrlMode.TotalFlow);
            }

            // The pressure group is dropped for DINJ ports and for DAFC or default
            // controllers. Only PressureSet carries the inlet metadata and the pressure condition;
            // Pressure uses the outlet metadata.
            mode = IsAvailable() && !IsUnitType(Inj_ID.DINJ)
                        && !IsFlowCtrl(FlowUnitType.DAFC, default(FlowUnitType));
            Pressure = new PressureDoubleData(IDcreater.Create(() => Pressure), GetDisplayNameFromFormat(StatusResource.INJPressureFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_KPa), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true,
                outletMetaData);
            PressureSet = new PressureDoubleData(IDcreater.Create(() => PressureSet), GetDisplayNameFromFormat(StatusResource.INJPressureSetFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_KPa), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, inletMetaData,pCondition);
            PressureReady = new BoolData(IDcreater.Create(() => PressureReady), GetDisplayNameFromFormat(StatusResource.INJPressureReadyFormat), false, mode, true);

            // Column flow is dropped only for the default controller type, so DINJ ports and DAFC
            // controllers keep it; for DAFC, UpdateBy feeds it from the carrier-flow readings. Its
            // 0.01 step is finer than the 0.1 step of the other flows.
            mode = IsAvailable()
                        && !IsFlowCtrl(default(FlowUnitType));
            ColumnFlow = new DoubleData(IDcreater.Create(() => ColumnFlow), GetDisplayNameFromFormat(StatusResource.INJColumnFlowFormat), 0.00, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.01, mode, true);
            ColumnFlowSet = new DoubleData(IDcreater.Create(() => ColumnFlowSet), GetDisplayNameFromFormat(StatusResource.INJColumnFlowSetFormat), 0.00, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.01, mode, true);
            ColumnFlowReady = new BoolData(IDcreater.Create(() => ColumnFlowReady), GetDisplayNameFromFormat(StatusResource.INJColumnFlowReadyFormat), false, mode, true);

            // The linear velocity items use the pressure condition, so on a AFC_WBI controller they
            // show only while the carrier flow mode is not TotalFlow.
            mode = IsAvailable() && !IsUnitType(Inj_ID.DINJ)
                        && !IsFlowCtrl(FlowUnitType.DAFC, default(FlowUnitType));
            LinearVelocity = new OnOffDoubleData(IDcreater.Create(() => LinearVelocity), GetDisplayNameFromFormat(StatusResource.INJLinearVelocityFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_cm_s), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, pCondition);
            LinearVelocitySet = new OnOffDoubleData(IDcreater.Create(() => LinearVelocitySet), GetDisplayNameFromFormat(StatusResource.INJLinearVelocitySetFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_cm_s), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, pCondition);
            LinearVelocityReady = new OnOffBoolData(IDcreater.Create(() => LinearVelocityReady), GetDisplayNameFromFormat(StatusResource.INJLinearVelocityReadyFormat), false, mode, true, pCondition);

            // The split ratio applies only to PTV, SPL and FLCN_ONLY ports whose controller is none
            // of AFC_WBI, DAFC or the default type. The value -1 is passed as an allowed value
            // outside the normal reading.
            mode = IsAvailable() && IsUnitType(Inj_ID.PTV, Inj_ID.SPL, Inj_ID.FLCN_ONLY)
                        && !IsFlowCtrl(FlowUnitType.AFC_WBI, FlowUnitType.DAFC, default(FlowUnitType));
            // The ratio carries no unit string. Example: a PTV port on a DAFC controller gets mode
            // false, so all three split ratio items start unavailable.
            SplitRatio = new DoubleDataAllowed(IDcreater.Create(() => SplitRatio), GetDisplayNameFromFormat(StatusResource.INJSplitRatioFormat), 0.0, string.Empty, dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, new List<double> { -1 });
            SplitRatioSet = new DoubleDataAllowed(IDcreater.Create(() => SplitRatioSet), GetDisplayNameFromFormat(StatusResource.INJSplitRatioSetFormat), 0.0, string.Empty, dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, new List<double> { -1 });
            SplitRatioReady = new BoolData(IDcreater.Create(() => SplitRatioReady), GetDisplayNameFromFormat(StatusResource.INJSplitRatioReadyFormat), false, mode, true);

            mode = IsAvailable() && !IsUnitType(Inj_ID.DINJ)
                        && !IsFlowCtrl(FlowUnitType.DAFC, default(FlowUnitType));
            // Only TotalFlowSet carries tCondition, so on an AFC_WBI controller the setpoint
            // depends on the carrier flow mode while TotalFlow and TotalFlowReady do not.
            TotalFlow = new DoubleData(IDcreater.Create(() => TotalFlow), GetDisplayNameFromFormat(StatusResource.INJTotalFlowFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);
            TotalFlowSet = new OnOffDoubleData(IDcreater.Create(() => TotalFlowSet), GetDisplayNameFromFormat(StatusResource.INJTotalFlowSetFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, tCondition);
            TotalFlowReady = new BoolData(IDcreater.Create(() => TotalFlowReady), GetDisplayNameFromFormat(StatusResource.INJTotalFlowReadyFormat), false, mode, true);

            // Reference gas needs both a suitable port and controller and dual mode Dual. A FLCN_ONLY
            // port only qualifies when its controller is DAFC.
            mode = IsAvailable() && (IsUnitType(Inj_ID.DINJ) || (IsUnitType(Inj_ID.FLCN_ONLY) && IsFlowCtrl(FlowUnitType.DAFC))) && IsDualMode();
            // Example: a DINJ port in Dual mode gets mode true; the same port in another dual
            // mode, or a FLCN_ONLY port on an AFC_WBI controller, gets false.
            RefGasFlow = new DoubleData(IDcreater.Create(() => RefGasFlow), GetDisplayNameFromFormat(StatusResource.INJRefGasFlowFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);
            RefGasFlowSet = new DoubleData(IDcreater.Create(() => RefGasFlowSet), GetDisplayNameFromFormat(StatusResource.INJRefGasFlowSetFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);
            RefGasFlowReady = new BoolData(IDcreater.Create(() => RefGasFlowReady), GetDisplayNameFromFormat(StatusResource.INJRefGasFlowReadyFormat), false, mode, true);

            mode = IsAvailable() && !IsUnitType(Inj_ID.DINJ)
                        && !IsFlowCtrl(FlowUnitType.DAFC, default(FlowUnitType));
            PurgeFlow = new DoubleData(IDcreater.Create(() => PurgeFlow), GetDisplayNameFromFormat(StatusResource.INJPurgeFlowFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);
            PurgeFlowSet = new DoubleData(IDcreater.Create(() => PurgeFlowSet), GetDisplayNameFromFormat(StatusResource.INJPurgeFlowSetFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_mL_min), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true);
            PurgeFlowReady = new BoolData(IDcreater.Create(() => PurgeFlowReady), GetDisplayNameFromFormat(StatusResource.INJPurgeFlowReadyFormat), false, mode, true);

            mode = IsAvailable() && !IsUnitType(Inj_ID.DINJ)
                        && !IsFlowCtrl(FlowUnitType.DAFC);
            // Unlike the neighbouring groups, the default controller type is not excluded here, so
            // a port with the default controller still has PrimaryPressure.
            PrimaryPressure = new PressureDoubleData(IDcreater.Create(() => PrimaryPressure), GetDisplayNameFromFormat(StatusResource.INJPrimaryPressureFormat), 0.0, unitStr.Get(UnitStrings.Eid.Unit_KPa), dAbsoluteMin, dAbsoluteMax, 0.1, mode, true, outletMetaData);

            mode = IsAvailable();
            // The counters have no unit, a step of 1 and the full Int32 range, and they depend on
            // nothing but IsAvailable().
            SeptumCount = new IntData(IDcreater.Create(() => SeptumCount), GetDisplayNameFromFormat(StatusResource.INJSeptumCountFormat), 0, string.Empty, iAbsoluteMin, iAbsoluteMax, 1, mode, true);
            InsertCount = new IntData(IDcreater.Create(() => InsertCount), GetDisplayNameFromFormat(StatusResource.INJInsertCountFormat), 0, string.Empty, iAbsoluteMin, iAbsoluteMax, 1, mode, true);
            // The gas-line usage time applies only when the CRG configuration enables the
            // inj-to-CRG line and the port's heater is wired to the INJ2 port. The null checks come
            // first so that neither config is dereferenced when it is missing.
            mode = IsAvailable() && _crgConfig != null && _crgConfig.EnableInj2CRG.GetBoolValue() == true && _injConfig != null && _injConfig.Heater.Port.GetEnumValue() == HeaterPort.INJ2;
            CRGInjUsedTime = new DoubleData(IDcreater.Create(() => CRGInjUsedTime), GetDisplayNameFromFormat(StatusResource.CRGUsedTime), 0.00, unitStr.Get(UnitStrings.Eid.Unit_min), dAbsoluteMin, dAbsoluteMax, 0.01, mode, true);

            #endregion

        }

        #region UnitTypeControl

        /// <summary>
        /// Returns false without a configuration, which keeps the reference-gas items unavailable
        /// in that case.
        /// </summary>
        bool IsDualMode()
        {
            if (_injConfig == null)
            {
                return false;
            }

            return _injConfig.InjDualMode.GetEnumValue() == DualMode.Dual;
        }
      
        /// <summary>
        /// True when the configured unit type equals any of the given types; an empty list or a
        /// null configuration gives false. Because null gives false, negated checks such as
        /// !IsUnitType(Inj_ID.DINJ) pass without a configuration and leave the result to
        /// IsAvailable().
        /// </summary>
        bool IsUnitType(params Inj_ID[] injTypeList)
        {
            if (_injConfig == null)
            {
                return false;
            }

            foreach (Inj_ID one in injTypeList)
            {
                if (one == _injConfig.UnitType.GetEnumValue())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Matches the configured flow controller type the same way IsUnitType matches the unit
        /// type. Example: IsFlowCtrl(FlowUnitType.DAFC, default(FlowUnitType)) is true for a DAFC
        /// controller or the enum's default value, and false for AFC_WBI.
        /// </summary>
        bool IsFlowCtrl(params FlowUnitType[] flowTypeList)
        {
            if (_injConfig == null)
            {
                return false;
            }

            foreach (FlowUnitType one in flowTypeList)
            {
                if (one == _injConfig.InjFlowCtrl.FlowType.GetEnumValue())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the resource as a format string with the configured port name as its only argument;
        /// without a configuration every item gets an empty display name.
        /// </summary>
        string GetDisplayNameFromFormat(string resource)
        {
            if (_injConfig == null)
            {
                return string.Empty;
            }
            return string.Format(resource, ((StringData)_injConfig.Name).GetStringValue());
        }
        #endregion

        #region ILinemoduleStatus メンバー

        /// <summary>
        /// Without a configuration the port reports ELineNo.NotInLine.
        /// </summary>
        public ELineNo GetLineNo()
        {
            if (_injConfig == null)
            {
                return ELineNo.NotInLine;
            }
            return _injConfig.LineNo.GetEnumValue();
        }

        #endregion

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // The argument array lists the same values in the same order as the constructor's
            // parameters, so the two must be changed together.
            return base.CreateChangedWithParams(value, new object[] { base.GetID(), base.GetDisplayName(), _injConfig, _crgConfig,_gcUnit});
        }
        public InjNo GetInjNo()
        {
            // Unlike GetLineNo there is no null check here, so this needs a configuration.
            return _injConfig.InjPortNo.GetEnumValue();
        }

        internal void UpdateBy(IGCZInstrumentInjectionPort injCtrl)
        {
            // Every double reading below passes through this converter before it is stored.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            // Apart from the temperature and reference-gas groups, items are updated without
            // checking their availability; what an unavailable item does with the value is left to
            // its own update method.
            IsCarGasOn.UpdateByBoolValue(injCtrl.IsCarrierFlowOnOff());
            // Temperature is skipped for FLCN_ONLY ports because the Temp mode excludes them;
            // TempSet and TempReady share that mode and are updated together with it.
            if (Temp.IsAvailable())
            {
                Temp.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitHeaterTemperature()));
                TempSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetHeaterTemperature()));
                TempReady.UpdateByBoolValue(injCtrl.IsReadyHeaterTemperature());
            }

            Pressure.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitCarrierPressure()));
            PressureSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierPressure()));
            // PressureReady, like the column flow, linear velocity, split ratio and total flow
            // ready flags, takes IsReadyCarrierFlow; only temperature, reference gas and purge
            // flow have their own ready checks.
            PressureReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());

            // This is the value the on/off conditions built in Initialize test, found through this
            // item's ID.
            FlowControlMode.UpdateByEnum(injCtrl.GetFlowCtrlMode());

            // With a DAFC flow controller the column-flow items are fed from the carrier-flow
            // readings instead of the column-flow readings, so ColumnFlow shows carrier flow for
            // that controller type.
            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAFC)
            {
                ColumnFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitColumnFlow()));
                ColumnFlowSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetColumnFlow()));
                ColumnFlowReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());
            }
            else
            {
                ColumnFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitCarrierFlow()));
                ColumnFlowSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierFlow()));
                ColumnFlowReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());
            }

            LinearVelocity.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitLinearVelocity()));
            LinearVelocitySet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetLinearVelocity()));
            LinearVelocityReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());

            // Split ratio readings are requested on every call, whatever the port type; -1 is
            // among the values the items were told to allow.
            SplitRatio.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitSplitRatio()));
            SplitRatioSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetSplitRatio()));
            SplitRatioReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());

            if (_injConfig.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.DAFC)
            {
                TotalFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitCarrierFlow()));
                // TotalFlow is refreshed only when the flow controller is not DAFC; for a
                // DAFC controller its availability mode is already false, so it keeps its
                // initial value of 0.0.
                TotalFlowSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrierFlow()));
                TotalFlowReady.UpdateByBoolValue(injCtrl.IsReadyCarrierFlow());
            }

            // The reference-gas readings are only requested when RefGasFlow is available, which
            // needs a DINJ port, or a FLCN_ONLY port on a DAFC controller, and dual mode Dual.
            if (RefGasFlow.IsAvailable())
            {
                RefGasFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitCarrier_R_Flow()));
                RefGasFlowSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetCarrier_R_Flow()));
                RefGasFlowReady.UpdateByBoolValue(injCtrl.IsReadyCarrier_R_Flow());
            }

            // Purge flow is requested on every call and has its own ready check, separate from the
            // carrier flow one.
            PurgeFlow.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitPurgeFlow()));
            PurgeFlowSet.UpdateByDoubleValue(converter.ToDouble(injCtrl.GetPurgeFlow()));
            PurgeFlowReady.UpdateByBoolValue(injCtrl.IsReadyPurgeFlow());

            // The primary pressure has only a monitored value, with no setpoint or ready flag.
            PrimaryPressure.UpdateByDoubleValue(converter.ToDouble(injCtrl.MonitPrimaryPressure()));

            // Both counts come from the same MonitUsedCount call with different counter IDs and
            // are stored as ints with no conversion.
            SeptumCount.UpdateByIntValue(injCtrl.MonitUsedCount(InjCounterID.Septum_L));
            InsertCount.UpdateByIntValue(injCtrl.MonitUsedCount(InjCounterID.Insert_L));
        }
    }
}
