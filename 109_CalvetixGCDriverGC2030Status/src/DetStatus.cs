/*
 * Holds the live status of one GC detector as a set of typed data entries, decides once which
 * entries apply to the configured detector, and refreshes them from a detector controller. The
 * constructor stores the detector config and its paired injector config, then Initialize builds
 * each entry with an ID derived from this object's ID, a display name filled with the detector
 * name, and an availability flag computed from detector type, flow-control type and heater types.
 * UpdateBy later copies monitored, set and ready values from the controller, converting float
 * readings to double, and skips most entries whose availability flag is off. CreateChanged builds
 * a new instance from the same ID, name and both configs. Every entry property stays null until
 * Initialize has run.
 */
using System;
using Calvetix.GCUCKeyValue;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.Unit;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Status
{
    public class DetStatus : StructDataBase<DetStatus>, ILineModuleStatus
    {
        #region PublicProperty

        /// <summary>
        /// Availability for this flag depends on IsAvailable() alone, and UpdateBy writes it
        /// without an availability check.
        /// </summary>
        public BoolData IsDetectorOn { get; private set; }
        public BoolData IsPowerControlOn { get; private set; }
        public BoolData IsFlameOn { get; private set; }
        public BoolData IsPlasmaOn { get; private set; }
        public BoolData IsMakeupOn { get; private set; }
        public BoolData IsH2On { get; private set; }
        public BoolData IsAirOn { get; private set; }
        public BoolData IsDischargeOn { get; private set; }
        public BoolData IsECDGasOn { get; private set; }
        public BoolData IsReferenceOn { get; private set; }
        public BoolData IsAdjustSettingOn { get; private set; }
        public BoolData IsAdjustMonitorOn { get; private set; }

        // common
        public DoubleData Intensity { get; private set; }
        /// <summary>
        /// Current temperature, set point and ready flag share one availability flag and are
        /// refreshed together in one block of UpdateBy.
        /// </summary>
        public DoubleData Temp { get; private set; }
        public DoubleData TempSet { get; private set; }
        public BoolData TempReady { get; private set; }
        /// <summary>
        /// Pre-heater readings apply to TCD_S, TCD_L and FTD detectors that have a pre-heater;
        /// TempPre's flag gates the refresh of this group.
        /// </summary>
        public DoubleData TempPre { get; private set; }
        public DoubleData TempPreSet { get; private set; }
        public BoolData TempPreReady { get; private set; }

        /// <summary>
        /// Makeup type, flow, set point and ready flag share the condition used for IsMakeupOn.
        /// </summary>
        public EnumDataSimple<CarGasType> MakeupGasType { get; private set; }
        public DoubleData MakeupFlow { get; private set; }
        public DoubleData MakeupFlowSet { get; private set; }
        public BoolData MakeupFlowReady { get; private set; }

        public DoubleData H2Flow { get; private set; }
        public DoubleData H2FlowSet { get; private set; }
        public BoolData H2FlowReady { get; private set; }

        public DoubleData AirFlow { get; private set; }
        public DoubleData AirFlowSet { get; private set; }
        public BoolData AirFlowReady { get; private set; }

        public DoubleData DischargeFlow { get; private set; }
        public DoubleData DischargeFlowSet { get; private set; }
        public BoolData DischargeFlowReady { get; private set; }

        public DoubleData RefGasFlow { get; private set; }
        public DoubleData RefGasFlowSet { get; private set; }
        public BoolData RefGasFlowReady { get; private set; }

        public EnumDataSimple<CarGasType> ECDGasType { get; set; }
        public DoubleData ECDGasFlow { get; private set; }
        public DoubleData ECDGasFlowSet { get; private set; }
        public BoolData ECDGasFlowReady { get; private set; }

        #endregion

        /// <summary>
        /// Source of every type, flow, heater and name lookup in this class; it may be null, and
        /// each check then answers false.
        /// </summary>
        private DetModuleConfig _detConfig;
        /// <summary>
        /// Not read by the status logic; it is kept so CreateChanged can pass it to the new
        /// instance.
        /// </summary>
        private InjModuleConfig _correspondingInjConfig;

        /// <summary>
        /// A null or unused detConfig is accepted; the base receives false for it, and the
        /// type-specific checks below then all return false.
        /// </summary>
        public DetStatus(string id, string displayName, DetModuleConfig detConfig, InjModuleConfig correspondingInjConfig)
            : base(id, displayName, detConfig != null && detConfig.IsUsing(), true)
        {
            _detConfig = detConfig;
            _correspondingInjConfig = correspondingInjConfig;
            // Initialize must come after both assignments because it reads _detConfig through
            // IsUnitType, IsFlowCtrl, IsHeater and GetDisplayNameFromFormat; run earlier, it would
            // see a null config and leave type-specific entries unavailable with empty names.
            Initialize();
        }

        /// <summary>
        /// valueを指定の値で変更した変化情報を作成します。
        /// </summary>
        /// <param name="value">指定の値</param>
        /// <returns>valueを指定の値で変更した変化情報</returns>
        public override Calvetix.GCKeyValueMetaData.IIDData CreateChanged(IValueAbstruct value)
        {
            // Both configs are forwarded with the ID and name because they are the constructor
            // inputs that decide each entry's availability and display name.
            return this.CreateChangedWithParams(value, base.GetID(), base.GetDisplayName(), _detConfig, _correspondingInjConfig);
        }

        private void Initialize()
        {
            // One creator is shared by all entries; each ID is built from this object's ID and the
            // selector of the property it belongs to.
            EntryIDCreator creater = new EntryIDCreator(this.GetID());

            UnitStrings units = new UnitStrings();

            // 導出値
            double max = Convert.ToDouble(Decimal.MaxValue);
            // Every numeric entry gets this same range, the decimal limits converted to double
            // (roughly plus or minus 7.9e28), far wider than any flow or temperature value.
            double min = Convert.ToDouble(Decimal.MinValue);

            /* 初期化 */
            /* Detector共通 */
            bool useUnitIsDetOn = this.IsAvailable();
            this.IsDetectorOn = new BoolData(creater.Create(() => this.IsDetectorOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsOn), true, useUnitIsDetOn, true);

            // Power control is reported only for FPD, the same type that enables the two adjust
            // flags.
            bool useUnitIsPowerControlOn = this.IsAvailable() && this.IsUnitType(Det_ID.FPD);
            this.IsPowerControlOn = new BoolData(creater.Create(() => this.IsPowerControlOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsPowerControlOn), true, useUnitIsPowerControlOn, true);

            // Flame state is reported for the flame-based types FID and FTD.
            bool useUnitIsFlameOn = this.IsAvailable() && this.IsUnitType(Det_ID.FID, Det_ID.FTD);
            this.IsFlameOn = new BoolData(creater.Create(() => this.IsFlameOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsFlameOn), true, useUnitIsFlameOn, true);

            // Plasma state belongs to BID only; it is refreshed together with the discharge flow.
            bool useUnitIsPlasmaOn = this.IsAvailable() && this.IsUnitType(Det_ID.BID);
            this.IsPlasmaOn = new BoolData(creater.Create(() => this.IsPlasmaOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsPlasmaOn), true, useUnitIsPlasmaOn, true);

        // ↓NotTouchここから行わない。
            bool useUnitIsMakeupOn = this.IsAvailable() &&
                this.IsUnitType(Det_ID.FID, Det_ID.FPD, Det_ID.FTD) &&
                !this.IsFlowCtrl(FlowUnitType.None);
            // A TCD with DAPC_TCD flow control also has a makeup line; this term is OR-ed in so it
            // holds even though TCD is not in the list above.
            bool tmp = this.IsUnitType(Det_ID.TCD_L) && this.IsFlowCtrl(FlowUnitType.DAPC_TCD);
            useUnitIsMakeupOn = useUnitIsMakeupOn || tmp;
            this.IsMakeupOn = new BoolData(creater.Create(() => this.IsMakeupOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsMakeupOn), true, useUnitIsMakeupOn, true);

            // H2 and air both need FID, FTD or FPD and some flow control; with FlowUnitType.None
            // there is nothing to report.
            bool useUnitIsH2On = this.IsAvailable() && this.IsUnitType(Det_ID.FID, Det_ID.FTD, Det_ID.FPD)
                    && !this.IsFlowCtrl(FlowUnitType.None);
            this.IsH2On = new BoolData(creater.Create(() => this.IsH2On),
                this.GetDisplayNameFromFormat(StatusResource.DETIsH2On), true, useUnitIsH2On, true);

            bool useUnitIsAirOn = this.IsAvailable() && this.IsUnitType(Det_ID.FID, Det_ID.FTD, Det_ID.FPD)
                  && !this.IsFlowCtrl(FlowUnitType.None);
            this.IsAirOn = new BoolData(creater.Create(() => this.IsAirOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsAirOn), true, useUnitIsAirOn, true);

            // Discharge gas is BID only and needs flow control.
            bool useUnitIsDischargeOn = this.IsAvailable() && this.IsUnitType(Det_ID.BID)
                                    && !this.IsFlowCtrl(FlowUnitType.None);
            this.IsDischargeOn = new BoolData(creater.Create(() => this.IsDischargeOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsDischargeOn), true, useUnitIsDischargeOn, true);

            // ECD and ECD_EX share the ECD gas entries.
            bool useUnitIsECDGasOn = this.IsAvailable() && this.IsUnitType(Det_ID.ECD, Det_ID.ECD_EX)
                                    && !this.IsFlowCtrl(FlowUnitType.None);
            this.IsECDGasOn = new BoolData(creater.Create(() => this.IsECDGasOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsECDGasOn), true, useUnitIsECDGasOn, true);

            // Reference gas exists only for a TCD with DAPC_TCD flow control.
            bool useRefGasOn = this.IsAvailable() && this.IsUnitType(Det_ID.TCD_L) && this.IsFlowCtrl(FlowUnitType.DAPC_TCD);
            this.IsReferenceOn = new BoolData(creater.Create(() => this.IsReferenceOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsReferenceOn), true, useRefGasOn, true);
        // ↑NotTouchここまで触っちゃやーよ。

            bool useUnitIsAdjustSettingOn = this.IsAvailable() && this.IsUnitType(Det_ID.FPD);
            // FPD only, like the power-control flag.
            this.IsAdjustSettingOn = new BoolData(creater.Create(() => this.IsAdjustSettingOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsAdjustSettingOn), true, useUnitIsAdjustSettingOn, true);

            bool useUnitIsAdjustMonitorOn = this.IsAvailable() && this.IsUnitType(Det_ID.FPD);
            this.IsAdjustMonitorOn = new BoolData(creater.Create(() => this.IsAdjustMonitorOn),
                this.GetDisplayNameFromFormat(StatusResource.DETIsAdjustMonitorOn), true, useUnitIsAdjustMonitorOn, true);

            /* Detector共通 */
            bool useUnitIntensity = this.IsAvailable();
            // Intensity is in millivolts; UpdateBy writes it without an availability check, so it
            // is refreshed even if this flag is false.
            this.Intensity = new DoubleData(creater.Create(() => this.Intensity),
                this.GetDisplayNameFromFormat(StatusResource.DETIntensity), 0.0, units.Get(UnitStrings.Eid.Unit_mV), min, max, 1.0, useUnitIntensity, true);

            // Because this tests !IsHeater(HeaterType.None), a null config makes the second term
            // true, since IsHeater returns false; the entries then depend on IsAvailable() alone.
            bool useUnitTemp = this.IsAvailable() && (!this.IsHeater(HeaterType.None));
            this.Temp = new DoubleData(creater.Create(() => this.Temp),
                this.GetDisplayNameFromFormat(StatusResource.DETTempFormat), 25.0, units.Get(UnitStrings.Eid.Unit_Celsius), min, max, 0.1, useUnitTemp, true);
            this.TempSet = new DoubleData(creater.Create(() => this.TempSet),
                this.GetDisplayNameFromFormat(StatusResource.DETTempSetFormat), 25.0, units.Get(UnitStrings.Eid.Unit_Celsius), min, max, 0.1, useUnitTemp, true);
            this.TempReady = new BoolData(creater.Create(() => this.TempReady),
                this.GetDisplayNameFromFormat(StatusResource.DETTempReadyFormat), false, useUnitTemp, true);

            // Needs both a matching detector type and a pre-heater type other than None; e.g. an
            // FID fails the type test whatever its pre-heater setting.
            bool useUnitTempPre = this.IsAvailable() && this.IsUnitType(Det_ID.TCD_S, Det_ID.TCD_L, Det_ID.FTD) &&
                (!this.IsPreHeater(HeaterType.None));
            bool checkSingleHeat = false;
            this.TempPre = new DoubleData(creater.Create(() => this.TempPre),
                this.GetDisplayNameFromFormat(StatusResource.DETTempPreFormat), 25.0, units.Get(UnitStrings.Eid.Unit_Celsius), min, max, 0.1, useUnitTempPre, true);
            this.TempPreSet = new DoubleData(creater.Create(() => this.TempPreSet),
                this.GetDisplayNameFromFormat(StatusResource.DETTempPreSetFormat), 25.0, units.Get(UnitStrings.Eid.Unit_Celsius), min, max, 0.1, checkSingleHeat, true);
            this.TempPreReady = new BoolData(creater.Create(() => this.TempPreReady),
                this.GetDisplayNameFromFormat(StatusResource.DETTempPreReadyFormat), false, useUnitTempPre, true);

            // Same condition as IsMakeupOn: FID, FPD or FTD with any flow control, or TCD with
            // DAPC_TCD.
            bool useUnitMakeupGasType = (this.IsAvailable() &&
                this.IsUnitType(Det_ID.FID, Det_ID.FPD, Det_ID.FTD) && !this.IsFlowCtrl(FlowUnitType.None)) ||
                (this.IsUnitType(Det_ID.TCD_L) && this.IsFlowCtrl(FlowUnitType.DAPC_TCD));
            this.MakeupGasType = new EnumDataSimple<CarGasType>(creater.Create(() => this.MakeupGasType),
                this.GetDisplayNameFromFormat(StatusResource.DETMakeupGasTypeFormat), new GCZEnumResourceProvider(), useUnitMakeupGasType, true);

            // Example: a TCD_L with DAPC_TCD fails the first group but satisfies the second, so
            // the makeup entries are available for it.
            bool useUnitMakeupFlow = (this.IsAvailable() &&
                this.IsUnitType(Det_ID.FID, Det_ID.FPD, Det_ID.FTD) && !this.IsFlowCtrl(FlowUnitType.None)) ||
                (this.IsUnitType(Det_ID.TCD_L) && this.IsFlowCtrl(FlowUnitType.DAPC_TCD));
            this.MakeupFlow = new DoubleData(creater.Create(() => this.MakeupFlow),
                this.GetDisplayNameFromFormat(StatusResource.DETMakeupFlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitMakeupFlow, true);
            this.MakeupFlowSet = new DoubleData(creater.Create(() => this.MakeupFlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETMakeupFlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitMakeupFlow, true);
            this.MakeupFlowReady = new BoolData(creater.Create(() => this.MakeupFlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETMakeupFlowReadyFormat), false, useUnitMakeupFlow, true);

            // Same condition as IsH2On, so the flag and these flow entries are switched on
            // together and UpdateBy fills all four in one block.
            bool useUnitH2Flow = this.IsAvailable() &&
                this.IsUnitType(Det_ID.FID, Det_ID.FTD, Det_ID.FPD) && !this.IsFlowCtrl(FlowUnitType.None);
            this.H2Flow = new DoubleData(creater.Create(() => this.H2Flow),
                this.GetDisplayNameFromFormat(StatusResource.DETH2FlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitH2Flow, true);
            this.H2FlowSet = new DoubleData(creater.Create(() => this.H2FlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETH2FlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitH2Flow, true);
            this.H2FlowReady = new BoolData(creater.Create(() => this.H2FlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETH2FlowReadyFormat), false, useUnitH2Flow, true);

            // Mirrors the H2 condition; air entries exist exactly when H2 entries do.
            bool useUnitAirFlow = this.IsAvailable() &&
                this.IsUnitType(Det_ID.FID, Det_ID.FTD, Det_ID.FPD) && !this.IsFlowCtrl(FlowUnitType.None);
            this.AirFlow = new DoubleData(creater.Create(() => this.AirFlow),
                this.GetDisplayNameFromFormat(StatusResource.DETAirFlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitAirFlow, true);
            this.AirFlowSet = new DoubleData(creater.Create(() => this.AirFlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETAirFlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitAirFlow, true);
            this.AirFlowReady = new BoolData(creater.Create(() => this.AirFlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETAirFlowReadyFormat), false, useUnitAirFlow, true);

            // This flag also governs the refresh of IsPlasmaOn and IsDischargeOn, which UpdateBy
            // reads inside the discharge block.
            bool useUnitDischarge = this.IsAvailable() &&
                this.IsUnitType(Det_ID.BID) && !this.IsFlowCtrl(FlowUnitType.None);
            this.DischargeFlow = new DoubleData(creater.Create(() => this.DischargeFlow),
                this.GetDisplayNameFromFormat(StatusResource.DETDischargeFlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitDischarge, true);
            this.DischargeFlowSet = new DoubleData(creater.Create(() => this.DischargeFlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETDischargeFlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitDischarge, true);
            this.DischargeFlowReady = new BoolData(creater.Create(() => this.DischargeFlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETDischargeFlowReadyFormat), false, useUnitDischarge, true);

            // Same condition as IsReferenceOn: TCD_L with DAPC_TCD flow control.
            bool useUnitRefGasFlow = this.IsAvailable() &&
                this.IsUnitType(Det_ID.TCD_L) && this.IsFlowCtrl(FlowUnitType.DAPC_TCD);
            this.RefGasFlow = new DoubleData(creater.Create(() => this.RefGasFlow),
                this.GetDisplayNameFromFormat(StatusResource.DETRefGasFlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitRefGasFlow, true);
            this.RefGasFlowSet = new DoubleData(creater.Create(() => this.RefGasFlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETRefGasFlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitRefGasFlow, true);
            this.RefGasFlowReady = new BoolData(creater.Create(() => this.RefGasFlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETRefGasFlowReadyFormat), false, useUnitRefGasFlow, true);

            // ECD and ECD_EX with some flow control; the gas type entry uses the same availability
            // as the flow entries.
            bool useUnitECDGasFlow = this.IsAvailable() &&
                this.IsUnitType(Det_ID.ECD, Det_ID.ECD_EX) && !this.IsFlowCtrl(FlowUnitType.None);
            this.ECDGasType = new EnumDataSimple<CarGasType>(creater.Create(() => this.ECDGasType),
                this.GetDisplayNameFromFormat(StatusResource.DETECDGasTypeFormat), new GCZEnumResourceProvider(), useUnitECDGasFlow, true);
            this.ECDGasFlow = new DoubleData(creater.Create(() => this.ECDGasFlow),
                this.GetDisplayNameFromFormat(StatusResource.DETECDGasFlowFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitECDGasFlow, true);
            this.ECDGasFlowSet = new DoubleData(creater.Create(() => this.ECDGasFlowSet),
                this.GetDisplayNameFromFormat(StatusResource.DETECDGasFlowSetFormat), 0.0, units.Get(UnitStrings.Eid.Unit_mL_min), min, max, 0.1, useUnitECDGasFlow, true);
            this.ECDGasFlowReady = new BoolData(creater.Create(() => this.ECDGasFlowReady),
                this.GetDisplayNameFromFormat(StatusResource.DETECDGasFlowReadyFormat), false, useUnitECDGasFlow, true);
        }

        #region Accessor

        /// <summary>
        /// True when any given type equals the configured heater type; with no arguments or a null
        /// config it returns false. Negated calls such as !IsHeater(HeaterType.None) therefore turn
        /// true when the config is null.
        /// </summary>
        public bool IsHeater(params HeaterType[] heaterTypes)
        {
            if (_detConfig == null)
            {
                return false;
            }
            foreach (var heaterType in heaterTypes)
                if (heaterType == _detConfig.Heater.UnitType.GetEnumValue())
                    return true;
            return false;
        }
        /// <summary>
        /// Same matching rule as IsHeater, applied to the pre-heater type.
        /// </summary>
        public bool IsPreHeater(params HeaterType[] heaterTypes)
        {
            if (_detConfig == null)
            {
                return false;
            }
            foreach (var heaterType in heaterTypes)
                if (heaterType == _detConfig.PreHeater.UnitType.GetEnumValue())
                    return true;
            return false;
        }
        /// <summary>
        /// Same matching rule, applied to the configured APC type; e.g.
        /// IsFlowCtrl(FlowUnitType.None) is false for any real flow control, which is why
        /// availability tests negate it.
        /// </summary>
        public bool IsFlowCtrl(params FlowUnitType[] flowTypes)
        {
            if (_detConfig == null)
            {
                return false;
            }
            foreach (var flowType in flowTypes)
                if (flowType == _detConfig.Flow.APCType.GetEnumValue())
                    return true;
            return false;
        }
        /// <summary>
        /// Same rule, applied to the configured detector type; e.g. IsUnitType(Det_ID.FID,
        /// Det_ID.FTD) is true for either type.
        /// </summary>
        public bool IsUnitType(params Det_ID[] unitTypes)
        {
            if (_detConfig == null)
            {
                return false;
            }
            foreach (var unitType in unitTypes)
                if (unitType == _detConfig.UnitType.GetEnumValue())
                    return true;
            return false;
        }
        /// <summary>
        /// Passes the detector name as format argument 0 to the resource string; with a null config
        /// the result is an empty string, not a formatted name.
        /// </summary>
        private string GetDisplayNameFromFormat(string resource)
        {
            if (_detConfig == null)
            {
                return string.Empty;
            }
            return string.Format(resource, _detConfig.Name.GetStringValue());
        }

        /// <summary>
        /// Requires a non-null detector config; unlike the checks above, there is no null guard
        /// here.
        /// </summary>
        public ELineNo GetLineNo()
        {
            return _detConfig.LineNo.GetEnumValue();
        }

        /// <summary>
        /// Requires a non-null detector config, as GetLineNo does.
        /// </summary>
        public DetNo GetPortNo()
        {
            return _detConfig.Port.GetEnumValue();
        }

        #endregion

        /// <summary>
        /// Reads the controller once per call; each block runs only when its entry was marked
        /// available in Initialize, so calls for hardware this detector lacks are skipped.
        /// </summary>
        internal void UpdateBy(IGCZInstrumentDetector detCtrl)
        {
            // Converts the controller's float readings to double before they are stored.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            // The as casts yield null when the controller lacks a flow interface; each flow block
            // below assumes the matching interface is present whenever its entry is available.
            IGCZInstrumentDetectorMakeupFlow flowMake = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            IGCZInstrumentDetectorH2Flow flowH2 = detCtrl as IGCZInstrumentDetectorH2Flow;
            IGCZInstrumentDetectorAirFlow flowAir = detCtrl as IGCZInstrumentDetectorAirFlow;

            // Written unconditionally, like Intensity.
            this.IsDetectorOn.UpdateByBoolValue(detCtrl.IsDetectorOnOff());

            // Checks the entry's own flag before calling the controller, so unsupported detector
            // types never reach this call.
            if (this.IsPowerControlOn.IsAvailable())
            {
                this.IsPowerControlOn.UpdateByBoolValue(detCtrl.IsPowerControlOnOff());
            }

            if (this.IsFlameOn.IsAvailable())
            {
                this.IsFlameOn.UpdateByBoolValue(detCtrl.IsFlameOnOff());
            }

            if (this.IsAdjustMonitorOn.IsAvailable())
            {
                this.IsAdjustMonitorOn.UpdateByBoolValue(detCtrl.MonitFTDAdjustOnOff());
            }

            this.Intensity.UpdateByDoubleValue(converter.ToDouble(detCtrl.MonitIntensity()));

            // Temp's flag gates the set point and ready flag too; all three were built with the
            // same availability.
            if (this.Temp.IsAvailable())
            {
                this.Temp.UpdateByDoubleValue(converter.ToDouble(detCtrl.MonitHeaterTemperature()));
                this.TempSet.UpdateByDoubleValue(converter.ToDouble(detCtrl.GetHeaterTemperature()));
                this.TempReady.UpdateByBoolValue(detCtrl.IsReadyHeaterTemperature());
            }

            // TempPre's flag decides whether the set point and ready flag are read as well.
            if (this.TempPre.IsAvailable())
            {
                this.TempPre.UpdateByDoubleValue(converter.ToDouble(detCtrl.MonitPreheaterTemperature()));
                this.TempPreSet.UpdateByDoubleValue(converter.ToDouble(detCtrl.GetPreheaterTemperature()));
                this.TempPreReady.UpdateByBoolValue(detCtrl.IsReadyPreheaterTemperature());
            }

            // IsMakeupOn is refreshed inside this block, so it is only written when MakeupFlow is
            // available.
            if (this.MakeupFlow.IsAvailable())
            {
                this.MakeupFlow.UpdateByDoubleValue(converter.ToDouble(flowMake.MonitMakeupFlow()));
                this.MakeupFlowSet.UpdateByDoubleValue(converter.ToDouble(flowMake.GetMakeupFlow()));
                this.MakeupFlowReady.UpdateByBoolValue(flowMake.IsReadyMakeup());
                this.IsMakeupOn.UpdateByBoolValue(flowMake.IsMakeupGasOnOff());
            }

            if (this.H2Flow.IsAvailable())
            {
                // Runs only when H2 flow is available (FID, FTD or FPD with flow control), which
                // relies on flowH2 being non-null.
                this.H2Flow.UpdateByDoubleValue(converter.ToDouble(flowH2.MonitH2Flow()));
                this.H2FlowSet.UpdateByDoubleValue(converter.ToDouble(flowH2.GetH2Flow()));
                this.H2FlowReady.UpdateByBoolValue(flowH2.IsReadyH2());
                this.IsH2On.UpdateByBoolValue(flowH2.IsH2OnOff());
            }

            // The air block relies on flowAir the same way the H2 block relies on flowH2.
            if (this.AirFlow.IsAvailable())
            {
                this.AirFlow.UpdateByDoubleValue(converter.ToDouble(flowAir.MonitAirFlow()));
                this.AirFlowSet.UpdateByDoubleValue(converter.ToDouble(flowAir.GetAirFlow()));
                this.AirFlowReady.UpdateByBoolValue(flowAir.IsReadyAir());
                this.IsAirOn.UpdateByBoolValue(flowAir.IsAirOnOff());
            }

            // Plasma and discharge flags are read inside this block, so they are only written when
            // discharge flow is available.
            if (this.DischargeFlow.IsAvailable())
            {
                this.DischargeFlow.UpdateByDoubleValue(converter.ToDouble(detCtrl.MonitDischargeGasFlow()));
                this.DischargeFlowSet.UpdateByDoubleValue(converter.ToDouble(detCtrl.GetDischargeGasFlow()));
                this.DischargeFlowReady.UpdateByBoolValue(detCtrl.IsReadyDischargeGas());

                this.IsPlasmaOn.UpdateByBoolValue(detCtrl.IsPlasmaOnOff());
                this.IsDischargeOn.UpdateByBoolValue(detCtrl.IsDischargeGasOnOff());
            }

            // Reference-gas readings and the IsReferenceOn flag are refreshed together under
            // RefGasFlow's flag.
            if (this.RefGasFlow.IsAvailable())
            {
                this.RefGasFlow.UpdateByDoubleValue(converter.ToDouble(detCtrl.MonitReferenceGasFlow()));
                this.RefGasFlowSet.UpdateByDoubleValue(converter.ToDouble(detCtrl.GetReferenceGasFlow()));
                this.RefGasFlowReady.UpdateByBoolValue(detCtrl.IsReadyReferenceGas());
                this.IsReferenceOn.UpdateByBoolValue(detCtrl.IsReferenceGasOnOff());
            }

            if (this.ECDGasFlow.IsAvailable())
            {
                // ECD and ECD_EX carrier-style gas is read through the makeup-flow interface, so when
                // this block runs the controller must implement IGCZInstrumentDetectorMakeupFlow
                // or flowMake is null and the call throws.
                this.ECDGasFlow.UpdateByDoubleValue(converter.ToDouble(flowMake.MonitMakeupFlow()));
                this.ECDGasFlowSet.UpdateByDoubleValue(converter.ToDouble(flowMake.GetMakeupFlow()));
                this.ECDGasFlowReady.UpdateByBoolValue(flowMake.IsReadyMakeup());
                this.IsECDGasOn.UpdateByBoolValue(flowMake.IsMakeupGasOnOff());
            }
        }

    }
}
