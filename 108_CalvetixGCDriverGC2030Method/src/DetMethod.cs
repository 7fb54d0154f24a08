/*
 * Builds the parameter set for one detector in a method and copies it to and from a detector
 * controller. The constructor stores the detector and injector configuration, then Initialize
 * creates every setpoint and flow program. Each one's enabled state, default and limits come from
 * that configuration and the detector type. SendBy writes each available setpoint to the
 * controller and then the programs. UpdateBy reads them back and rebuilds the programs row by row.
 * Makeup, H2 and air flow are reached only when the controller also implements the matching
 * optional interface, and are skipped when it does not.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// Which members exist is fixed once, at construction, from the configuration. Later calls only
    /// check IsAvailable and never re-read the enable rules, so a configuration change needs a new
    /// instance, for example through CreateChanged.
    /// </summary>
    public class DetMethod : StructDataRefValidateBase<DetMethod>, ILineModuleMethod
    {
        /// <summary>
        /// Supplies the detector type, port, line, heater and gas capabilities, and the limits read
        /// by Initialize, SendBy and UpdateBy.
        /// </summary>
        private DetModuleConfig _detConfig;
        /// <summary>
        /// May be null; Initialize then uses 0 as the injector flow type when asking for H2 and air
        /// defaults.
        /// </summary>
        private InjModuleConfig _correspondingInjConfig;
        /// <summary>
        /// Only forwarded, to DetDataAcq and to CreateChanged.
        /// </summary>
        private Dictionary<DetNo, string> _detNameTable;
        /// <summary>
        /// When true, FlowConst is disabled for every detector type, which leaves the makeup and
        /// ECD gas programs unconditionally on.
        /// </summary>
        private bool _existAFTOrSecDetOnSameLine;
        /// <summary>
        /// Only forwarded, to DetDataAcq and to CreateChanged.
        /// </summary>
        private OvenTempProgram _ovenPGM;

        public DoubleData Temp { get; private set; }
        public DetDataAcq AcqInfo { get; private set; }
        public DoubleData TempPre { get; private set; }
        public DoubleData Current { get; private set; }
        public EnumDataSimple<DetPolarity> Polarity { get; private set; }
        public EnumDataSimple<FilamentCtrlMode> Filament { get; private set; }
        public OnOffDoubleData FCtrlI { get; private set; }
        public OnOffIntData FCtrlV { get; private set; }
        public DoubleData MakeupFlow { get; private set; }
        public BoolData FlowConst { get; private set; }
        public DoubleData RefGasFlow { get; private set; }
        public DoubleData H2Flow { get; private set; }
        public DoubleData AirFlow { get; private set; }
        public DoubleDataInput DischGasFlow { get; private set; }
        public DoubleData ECDGasFlow { get; private set; }
        public ParameterProgram<FlowProgramElement> MakeupPGM { get; private set; }
        public ParameterProgram<FlowProgramElement> RefGasPGM { get; private set; }
        public ParameterProgram<FlowProgramElement> H2PGM { get; private set; }
        public ParameterProgram<FlowProgramElement> AirPGM { get; private set; }
        public ParameterProgram<FlowProgramElement> DischGasPGM { get; private set; }
        public ParameterProgram<FlowProgramElement> ECDGasPGM { get; private set; }

        /// <summary>
        /// Initialize must run last, because it reads all five fields assigned above; the base
        /// constructor also receives detConfig.IsUsing().
        /// </summary>
        public DetMethod(string id, string displayName, DetModuleConfig detConfig, InjModuleConfig correspondingInjConfig, Dictionary<DetNo, string> detNameTable, bool existAFTOrSecDetOnSameLine, OvenTempProgram ovenPGM)
            : base(id, displayName, detConfig.IsUsing(), false)
        {
            _detConfig = detConfig;
            _correspondingInjConfig = correspondingInjConfig;
            _detNameTable = detNameTable;
            _existAFTOrSecDetOnSameLine = existAFTOrSecDetOnSameLine;
            _ovenPGM = ovenPGM;
            Initialize();
        }

        /// <summary>
        /// Passes the constructor arguments in constructor order, so the changed copy rebuilds from
        /// the same configuration. A new constructor parameter must also be added to this array at
        /// the same position.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, new object[] { GetID(), GetDisplayName(), _detConfig, _correspondingInjConfig, _detNameTable, _existAFTOrSecDetOnSameLine, _ovenPGM });
        }

        /// <summary>
        /// Creation order matters: the FCtrlI and FCtrlV conditions need Filament's ID, each flow
        /// program element needs its setpoint's ID, and both program conditions need FlowConst.
        /// </summary>
        private void Initialize()
        {
            UnitStrings unit = new UnitStrings();
            // Derives each child ID from this method's ID and the property named in the lambda;
            // program elements append "Element" to their program's ID.
            var idc = new EntryIDCreator(GetID());
            GCZEnumResourceProvider gcz_provider = new GCZEnumResourceProvider();
            var apcType = _detConfig.Flow.APCType.GetEnumValue();
            // Without an injector configuration the flow type is 0, which only affects the H2 and
            // air defaults below.
            var injFlowType = (_correspondingInjConfig != null) ? _correspondingInjConfig.InjFlowCtrl.FlowType.GetEnumValue() : 0;
            var detType = _detConfig.UnitType.GetEnumValue();
            // Defaults to 25.0 °C within 0.0 to the configuration's method maximum, in 0.1 steps.
            // It is enabled only when the heater is in use.
            Temp = new DoubleData(idc.Create(() => Temp), MethodResource.DetTemperature, 25.0, unit.Get(UnitStrings.Eid.Unit_Celsius), 0.0, _detConfig.GetMethodMaxTemp(), 0.1, _detConfig.Heater.IsUsing(), false);
            AcqInfo = new DetDataAcq(idc.Create(() => AcqInfo), MethodResource.DetAcqSettings, _detConfig, _detNameTable, _ovenPGM);
            // Unlike Temp, the upper limit is a fixed 400.0 rather than a value from the
            // configuration.
            TempPre = new DoubleData(idc.Create(() => TempPre), MethodResource.DetTemperaturePre, 25.0, unit.Get(UnitStrings.Eid.Unit_Celsius), 0.0, 400.0, 0.1, _detConfig.CanSetMethodTempPre(), false);
            // A configuration-supplied factory builds this setpoint, so its unit, range and
            // availability depend on the detector configuration.
            Current = _detConfig.GetDetMethodCurrentFactory().Create(idc.Create(() => Current), MethodResource.DetCurrent);
            Polarity = new EnumDataSimple<DetPolarity>(idc.Create(() => Polarity), MethodResource.DetMethodPolarity, DetPolarity.Positive, new List<DetPolarity>() { DetPolarity.Positive, DetPolarity.Negative }, gcz_provider, _detConfig.HasCurrentPolarity(), false);
            // The filament mode and both filament setpoints below are enabled only for the FTD
            // detector type.
            Filament = new EnumDataSimple<FilamentCtrlMode>(idc.Create(() => Filament), MethodResource.FilamentCtrlMode, gcz_provider, _detConfig.UnitType.GetEnumValue() == Det_ID.FTD, false);
            // FCtrlI is active only while Filament holds Current, and FCtrlV only while it holds
            // Voltage, so at most one of the two applies at a time.
            var isCurrentMode = new EnumOnOffCondition<FilamentCtrlMode>(Filament.GetID(), (mode) => mode == FilamentCtrlMode.Current);
            // Range 0.0 to 10.0 in 0.01 steps, default 1.0.
            FCtrlI = new OnOffDoubleData(idc.Create(() => FCtrlI), MethodResource.FilamentCtrlModeCurrent, 1.0, unit.Get(UnitStrings.Eid.Unit_pA), 0.0, 10.0, 0.01, _detConfig.UnitType.GetEnumValue() == Det_ID.FTD, false, isCurrentMode);
            var isVoltageMode = new EnumOnOffCondition<FilamentCtrlMode>(Filament.GetID(), (mode) => mode == FilamentCtrlMode.Voltage);
            // Integer range 0 to 100 in steps of 1, default 0.
            FCtrlV = new OnOffIntData(idc.Create(() => FCtrlV), MethodResource.FilamentCtrlModeVoltage, 0, unit.Get(UnitStrings.Eid.Unit_Percent), 0, 100, 1, _detConfig.UnitType.GetEnumValue() == Det_ID.FTD, false, isVoltageMode);
            var makeupMax = _detConfig.GetMakeupFlowMaxValue();
            var makeupDef = _detConfig.GetMakeupFlowDefaultValue();
            MakeupFlow = new DoubleData(idc.Create(() => MakeupFlow), MethodResource.DetMakeupFlow, makeupDef, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, makeupMax, 0.1, _detConfig.HasMakeupGas(), false);
            // Traced: detType ECD, APC type not None and no AFT or second detector on the line
            // gives true. The same detector with _existAFTOrSecDetOnSameLine true gives false. FID
            // always gives false, whatever the other inputs.
            var flowConstEnable =
                (_existAFTOrSecDetOnSameLine == false) &&
                ((apcType != FlowUnitType.None) &&
                    ((detType == Det_ID.TCD_L) ||
                        (detType == Det_ID.FTD) ||
                        (detType == Det_ID.ECD) ||
                        (detType == Det_ID.ECD_EX)));
			// ECD and ECD_EX get their own display name for the same flag.
			var flowConstDisplayName = (detType == Det_ID.ECD || detType == Det_ID.ECD_EX) ? MethodResource.DetFlowConst_ECD : MethodResource.DetFlowConst;
			FlowConst = new BoolData(idc.Create(() => FlowConst), flowConstDisplayName, false, flowConstEnable, false, MethodResource.BoolExecution_DisplayTrue, MethodResource.BoolExecution_DisplayFalse);
            // The element's upper limit reuses makeupMax, so program rows share the MakeupFlow
            // setpoint's ceiling. The last argument ties the element to MakeupFlow by ID.
            var makeupElm = new FlowProgramElement(idc.Create(() => MakeupPGM) + "Element", MethodResource.FlowProgramElement, -400.0, 400.0, 0.0, makeupMax, 0.1, MakeupFlow.GetID());
            // When FlowConst exists, the makeup program's on/off state follows FlowConst, built
            // with the value false. Otherwise the program has no dependency and is always on.
            var flowConstCondition = FlowConst.IsAvailable() ? new BoolOnOffCondition(FlowConst.GetID(), false) as IOnOffCondition : new AlwaysOnCondition() as IOnOffCondition;
            MakeupPGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => MakeupPGM), MethodResource.APCFlowProgram, _detConfig.HasMakeupGas(), makeupElm, flowConstCondition, MakeupFlow);

            // Despite the variable names, these two values come from the H2 getters and feed
            // H2Flow and its program. RefGasFlow uses a fixed 30.0 default and a 0.0 to 100.0
            // range instead.
            var refGasDef = _detConfig.GetMethodH2FlowDefaultValue(injFlowType);
            var refGasMax = _detConfig.GetH2FlowMaxValue();
            // The reference gas flow and its program exist only for an FID whose APC type is
            // DAPC_ECD.
            var enableDetRefGasFlow = (detType == Det_ID.FID && apcType == FlowUnitType.DAPC_ECD);
            RefGasFlow = new DoubleData(idc.Create(() => RefGasFlow), MethodResource.DetRefGasFlow, 30.0, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, 100.0, 0.1, enableDetRefGasFlow, false);
            var refGasElm = new FlowProgramElement(idc.Create(() => RefGasPGM) + "Element", MethodResource.DetRefGasFlowProgramElement, -400.0, 400.0, 0.0, 100.0, 0.1, RefGasFlow.GetID());
            // This program gets no on/off condition, unlike the makeup and ECD gas programs.
            RefGasPGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => RefGasPGM), MethodResource.DetRefGasFlowProgram, enableDetRefGasFlow, refGasElm, RefGasFlow);
            H2Flow = new DoubleData(idc.Create(() => H2Flow), MethodResource.DetH2Flow, refGasDef, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, refGasMax, 0.1, _detConfig.HasH2(), false);
            var h2element = new FlowProgramElement(idc.Create(() => H2PGM) + "Element", MethodResource.FlowProgramElement, -400.0, 400.0, 0.0, refGasMax,0.1, H2Flow.GetID());
            H2PGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => H2PGM), MethodResource.DetH2GasFlowProgram, _detConfig.HasH2(), h2element, H2Flow);
            var airDef = _detConfig.GetAirFlowDefaultValue(injFlowType);
            var airMax = _detConfig.GetAirFlowMaxValue();
            AirFlow = new DoubleData(idc.Create(() => AirFlow), MethodResource.DetAirFlow, airDef, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, airMax, 0.1, _detConfig.HasAir(), false);
            var airElm = new FlowProgramElement(idc.Create(() => AirPGM) + "Element", MethodResource.FlowProgramElement, -400.0, 400.0, 0.0, airMax, 0.1, AirFlow.GetID());
            AirPGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => AirPGM), MethodResource.DetAirFlowProgram, _detConfig.HasAir(), airElm, AirFlow);
            // The discharge gas setpoint uses DoubleDataInput rather than DoubleData. It has a
            // fixed 0.0 to 100.0 range and defaults to 50.0.
            DischGasFlow = new DoubleDataInput(idc.Create(() => DischGasFlow), MethodResource.DischargeGasFlow, 50.0, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, 100.0, 0.1, _detConfig.HasDischargeGas(), false);
            var disGasElm = new FlowProgramElement(idc.Create(() => DischGasPGM) + "Element", MethodResource.FlowProgramElement, -400.0, 400.0, 0.0, 100.0, 0.1, DischGasFlow.GetID());
            DischGasPGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => DischGasPGM), MethodResource.DetDischargeGasFlowProgram, _detConfig.HasDischargeGas(), disGasElm, DischGasFlow);
            // ECD gas has a fixed 0.0 to 200.0 range and defaults to 15.0; its program element
            // below uses the same ceiling.
            ECDGasFlow = new DoubleData(idc.Create(() => ECDGasFlow), MethodResource.ECDGasFlow, 15.0, unit.Get(UnitStrings.Eid.Unit_mL_min), 0.0, 200.0, 0.1, _detConfig.HasECDGas(), false);
            var ecdGasElm = new FlowProgramElement(idc.Create(() => ECDGasPGM) + "Element", MethodResource.FlowProgramElement, -400.0, 400.0, 0.0, 200.0, 0.1, ECDGasFlow.GetID());
            // The choice rests on the computed flowConstEnable flag itself, whereas the makeup
            // program above asks FlowConst.IsAvailable().
            var ecdFlowConstCondition = flowConstEnable ? new BoolOnOffCondition(FlowConst.GetID(), false) as IOnOffCondition : new AlwaysOnCondition() as IOnOffCondition;
            ECDGasPGM = new ParameterProgram<FlowProgramElement>(idc.Create(() => ECDGasPGM), MethodResource.DetECDGasFlowProgram, _detConfig.HasECDGas(), ecdGasElm, ecdFlowConstCondition, ECDGasFlow);
        }

        /// <summary>
        /// Without a configuration this returns NotInLine; otherwise it returns the configured
        /// line.
        /// </summary>
        public ELineNo GetLineNo()
        {
            if (_detConfig == null)
            {
                return ELineNo.NotInLine;
            }
            return _detConfig.LineNo.GetEnumValue();
        }

        /// <summary>
        /// Returns DetNo.None when there is no configuration.
        /// </summary>
        public DetNo GetPortNo()
        {
            if (_detConfig == null)
            {
                return DetNo.None;
            }
            return _detConfig.Port.GetEnumValue();
        }

        /// <summary>
        /// Returns Det_ID.None when there is no configuration.
        /// </summary>
        public Det_ID GetDetType()
        {
            if (_detConfig == null)
            {
                return Det_ID.None;
            }
            return _detConfig.UnitType.GetEnumValue();
        }

        /// <summary>
        /// Returns an empty string when there is no configuration.
        /// </summary>
        public string GetDetName()
        {
            if (_detConfig == null)
            {
                return string.Empty;
            }
            return _detConfig.Name.GetStringValue();
        }

        /// <summary>
        /// Each setpoint is sent only when available, in a fixed order, with doubles narrowed to
        /// float. The flow programs follow, in SendDetProgramBy. A null cast result means the
        /// controller lacks that gas, and those writes are skipped.
        /// </summary>
        internal void SendBy(IGCZInstrumentDetector detCtrl)
        {
            DoubleFloatConverter float_conv = new DoubleFloatConverter();
            IGCZInstrumentDetectorMakeupFlow mf = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            IGCZInstrumentDetectorH2Flow h2 = detCtrl as IGCZInstrumentDetectorH2Flow;
            IGCZInstrumentDetectorAirFlow ar = detCtrl as IGCZInstrumentDetectorAirFlow;
            // A fresh settings object is read on every call; its UseDelayCorrection flag decides
            // whether the delay time is sent.
            GC2030OptionalSettings opt = new GC2030OptionalSettings();
            if (AcqInfo.SamplingCycle.IsAvailable())
            {
                detCtrl.SetSamplingRate(AcqInfo.SamplingCycle.GetIntValue());
            }
            if (AcqInfo.EndTime.IsAvailable())
            {
                detCtrl.SetDataAcqTime(float_conv.ToFloat(AcqInfo.EndTime.GetDoubleValue()));
            }
            if (AcqInfo.DelayTime.IsAvailable() && opt.UseDelayCorrection == true)
            {
                detCtrl.SetDelayTime(float_conv.ToFloat(AcqInfo.DelayTime.GetDoubleValue()));
            }
            if (AcqInfo.SubtractDet.IsAvailable())
            {
                detCtrl.SetSubtractDetNo(AcqInfo.SubtractDet.GetEnumValue());
            }
            if (Temp.IsAvailable())
            {
                detCtrl.SetHeaterTemperature(float_conv.ToFloat(Temp.GetDoubleValue()));
            }
            // The preheater temperature also needs a preheater port other than None, even when
            // TempPre is available.
            if (TempPre.IsAvailable() && _detConfig.PreHeater.Port.GetEnumValue() != HeaterPort.None)
            {
                detCtrl.SetPreheaterTemperature(float_conv.ToFloat(TempPre.GetDoubleValue()));
            }
            if (Current.IsAvailable())
            {
                detCtrl.SetCurrent(float_conv.ToFloat(Current.GetDoubleValue()));
            }
            if (Polarity.IsAvailable())
            {
                detCtrl.SetPolarity(Polarity.GetEnumValue());
            }
            // Computed even when Filament is unavailable; every value other than Current maps to
            // Voltage.
            var ftdMode = (Filament.GetEnumValue() == FilamentCtrlMode.Current) ? FilamentCtrlMode.Current : FilamentCtrlMode.Voltage;
            if (Filament.IsAvailable())
            {
                detCtrl.SetFTDMode(ftdMode);
            }
            // Only the setpoint for the selected mode is sent; the other is left as it is on the
            // controller.
            if (FCtrlV.IsAvailable() && ftdMode == FilamentCtrlMode.Voltage)
            {
                detCtrl.SetFTDVoltage((short)FCtrlV.GetIntValue());
            }
            // The current-mode filament value goes through the same SetCurrent call as Current
            // above, and is sent after it.
            if (FCtrlI.IsAvailable() && ftdMode == FilamentCtrlMode.Current)
            {
                detCtrl.SetCurrent(float_conv.ToFloat(FCtrlI.GetDoubleValue()));
            }
            // Only the plain ECD type sends ECDGasFlow through the makeup setter. ECD_EX and every
            // other type take the MakeupFlow branch.
            if (_detConfig.UnitType.GetEnumValue() == Det_ID.ECD)
            {
                if (ECDGasFlow.IsAvailable()  && mf != null)
                {
                    mf.SetMakeupFlow(float_conv.ToFloat(ECDGasFlow.GetDoubleValue()));
                }
            }
            else if (MakeupFlow.IsAvailable() && mf != null)
            {
                mf.SetMakeupFlow(float_conv.ToFloat(MakeupFlow.GetDoubleValue()));
            }
            if (FlowConst.IsAvailable())
            {
                detCtrl.SetColumnMakeupFlowConstantMode(FlowConst.GetBoolValue());
            }
            if (RefGasFlow.IsAvailable())
            {
                detCtrl.SetReferenceGasFlow(float_conv.ToFloat(RefGasFlow.GetDoubleValue()));
            }
            if (H2Flow.IsAvailable() && h2 != null)
            {
                h2.SetH2Flow(float_conv.ToFloat(H2Flow.GetDoubleValue()));
            }
            if (AirFlow.IsAvailable() && ar != null)
            {
                ar.SetAirFlow(float_conv.ToFloat(AirFlow.GetDoubleValue()));
            }
            if (DischGasFlow.IsAvailable())
            {
                detCtrl.SetDischargeGasFlow(float_conv.ToFloat(DischGasFlow.GetDoubleValue()));
            }
            // Programs are sent after all setpoints.
            SendDetProgramBy(detCtrl);
        }

        /// <summary>
        /// For each available program, element 0 supplies only the initial hold time, and elements
        /// 1 to MAXROW-1 are sent as rate, flow and hold rows. The first missing element sends an
        /// all-zero row and stops. Traced: with three elements, row 1 and row 2 are sent, then row
        /// 3 as zeros. With eight elements, rows 1 to 7 are sent and no zero row is written.
        /// </summary>
        private void SendDetProgramBy(IGCZInstrumentDetector detCtrl)
        {
            DoubleFloatConverter float_conv = new DoubleFloatConverter();
            IGCZInstrumentDetectorMakeupFlow mf = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            IGCZInstrumentDetectorH2Flow h2 = detCtrl as IGCZInstrumentDetectorH2Flow;
            IGCZInstrumentDetectorAirFlow ar = detCtrl as IGCZInstrumentDetectorAirFlow;
            if (MakeupPGM.IsAvailable() && mf != null)
            {
                var elm = MakeupPGM.Elements.GetElement(0);
                if (elm != null)
                {
                    mf.SetMakeupFlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                // The index is a short because the controller setters take a short row number.
                for (short i = 1; i < MAKEUPFLOW_PGM_MAXROW; ++i)
                {
                    elm = MakeupPGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        mf.SetMakeupFlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    mf.SetMakeupFlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
            // The reference gas program needs no optional interface, so only its own availability
            // is checked.
            if (RefGasPGM.IsAvailable())
            {
                var elm = RefGasPGM.Elements.GetElement(0);
                if (elm != null)
                {
                    detCtrl.SetReferenceGasFlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                for (short i = 1; i < REFGAS_PGM_MAXROW; ++i)
                {
                    elm = RefGasPGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        detCtrl.SetReferenceGasFlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    detCtrl.SetReferenceGasFlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
            if (H2PGM.IsAvailable() && h2 != null)
            {
                var elm = H2PGM.Elements.GetElement(0);
                if (elm != null)
                {
                    h2.SetH2FlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                for (short i = 1; i < H2FLOW_PGM_MAXROW; ++i)
                {
                    elm = H2PGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        h2.SetH2FlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    h2.SetH2FlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
            if (AirPGM.IsAvailable() && ar != null)
            {
                var elm = AirPGM.Elements.GetElement(0);
                if (elm != null)
                {
                    ar.SetAirFlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                for (short i = 1; i < AIRFLOW_PGM_MAXROW; ++i)
                {
                    elm = AirPGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        ar.SetAirFlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    ar.SetAirFlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
            if (DischGasPGM.IsAvailable())
            {
                var elm = DischGasPGM.Elements.GetElement(0);
                if (elm != null)
                {
                    detCtrl.SetDischargeGasFlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                for (short i = 1; i < DISCHGASFLOW_PGM_MAXROW; ++i)
                {
                    elm = DischGasPGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        detCtrl.SetDischargeGasFlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    detCtrl.SetDischargeGasFlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
            // The ECD gas program is written through the same makeup program setters, after
            // MakeupPGM.
            if (ECDGasPGM.IsAvailable() && mf != null)
            {
                var elm = ECDGasPGM.Elements.GetElement(0);
                if (elm != null)
                {
                    mf.SetMakeupFlowProgramInitHoldTime(float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
                for (short i = 1; i < ECDGASFLOW_PGM_MAXROW; ++i)
                {
                    elm = ECDGasPGM.Elements.GetElement(i);
                    if (elm == null)
                    {
                        mf.SetMakeupFlowProgram(i, 0.0f, 0.0f, 0.0f);
                        break;
                    }
                    mf.SetMakeupFlowProgram(i, float_conv.ToFloat(elm.Rate.GetDoubleValue()), float_conv.ToFloat(elm.Flow.GetDoubleValue()), float_conv.ToFloat(elm.HoldTime.GetDoubleValue()));
                }
            }
        }

        /// <summary>
        /// This mirrors SendBy: each available setpoint is read back from the controller, then the
        /// programs are rebuilt. Unlike SendBy, the delay time is read without consulting the
        /// optional settings, and FCtrlV is read regardless of the filament mode.
        /// </summary>
        internal void UpdateBy(IGCZInstrumentDetector detCtrl)
        {
            DoubleFloatConverter float_conv = new DoubleFloatConverter();
            IGCZInstrumentDetectorMakeupFlow mf = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            IGCZInstrumentDetectorH2Flow h2 = detCtrl as IGCZInstrumentDetectorH2Flow;
            IGCZInstrumentDetectorAirFlow ar = detCtrl as IGCZInstrumentDetectorAirFlow;
            if (AcqInfo.SamplingCycle.IsAvailable())
            {
                AcqInfo.SamplingCycle.UpdateByIntValue(detCtrl.GetSamplingRate());
            }
            if (AcqInfo.EndTime.IsAvailable())
            {
                AcqInfo.EndTime.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetDataAcqTime()));
            }
            if (AcqInfo.DelayTime.IsAvailable())
            {
                AcqInfo.DelayTime.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetDelayTime()));
            }
            if (AcqInfo.SubtractDet.IsAvailable())
            {
                AcqInfo.SubtractDet.UpdateByEnum(detCtrl.GetSubtractDetNo());
            }
            if (Temp.IsAvailable())
            {
                Temp.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetHeaterTemperature()));
            }
            // The preheater port check matches SendBy, so TempPre is not read when there is no
            // preheater port.
            if (TempPre.IsAvailable() && _detConfig.PreHeater.Port.GetEnumValue() != HeaterPort.None)
            {
                TempPre.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetPreheaterTemperature()));
            }
            if (Current.IsAvailable())
            {
                Current.UpdateByDoubleValue(detCtrl.GetCurrent());
            }
            if (Polarity.IsAvailable())
            {
                Polarity.UpdateByEnum(detCtrl.GetPolarity());
            }
            if (Filament.IsAvailable())
            {
                // Every mode reported other than Current is stored as Voltage, matching the
                // mapping used when sending.
                var mode = (detCtrl.GetFTDMode() == FilamentCtrlMode.Current) ? FilamentCtrlMode.Current : FilamentCtrlMode.Voltage;
                Filament.UpdateByEnum(mode);
            }
            if (FCtrlV.IsAvailable())
            {
                FCtrlV.UpdateByIntValue((int)detCtrl.GetFTDVoltage());
            }
            // For the plain ECD type, the controller's makeup flow is stored in ECDGasFlow instead
            // of MakeupFlow.
            if (_detConfig.UnitType.GetEnumValue() == Det_ID.ECD)
            {
                if (ECDGasFlow.IsAvailable()  && mf != null)
                {
                    ECDGasFlow.UpdateByDoubleValue(float_conv.ToDouble(mf.GetMakeupFlow()));
                }
            }
            else if (MakeupFlow.IsAvailable()  && mf != null)
            {
                MakeupFlow.UpdateByDoubleValue(float_conv.ToDouble(mf.GetMakeupFlow()));
            }
            if (FlowConst.IsAvailable())
            {
                FlowConst.UpdateByBoolValue(detCtrl.GetColumnMakeupFlowConstantMode());
            }
            if (RefGasFlow.IsAvailable())
            {
                RefGasFlow.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetReferenceGasFlow()));
            }
            if (H2Flow.IsAvailable() && h2 != null)
            {
                H2Flow.UpdateByDoubleValue(float_conv.ToDouble(h2.GetH2Flow()));
            }
            if (AirFlow.IsAvailable() && ar != null)
            {
                AirFlow.UpdateByDoubleValue(float_conv.ToDouble(ar.GetAirFlow()));
            }
            if (DischGasFlow.IsAvailable())
            {
                DischGasFlow.UpdateByDoubleValue(float_conv.ToDouble(detCtrl.GetDischargeGasFlow()));
            }
            // Each of these returns early when its program is unavailable or the controller lacks
            // the needed interface.
            UpdateMakeUpFlowProgram(detCtrl);
            UpdateH2FlowProgram(detCtrl);
            UpdateAirFlowProgram(detCtrl);
            UpdateDischargeGasFlowProgram(detCtrl);
            UpdateEcdGasFlowProgram(detCtrl);
            UpdateReferenceGasFlowProgram(detCtrl);
        }

        /// <summary>
        /// Clears every row except the first, reloads the initial hold time, then reads rows 1 to
        /// 7. Reading stops at the first row whose rate is within FLOAT_EPSILON of zero, which
        /// matches the all-zero row SendDetProgramBy writes. Traced: controller rates 5, 10 and
        /// then 0 rebuild the program as the first row plus two steps.
        /// </summary>
        private void UpdateMakeUpFlowProgram(IGCZInstrumentDetector detCtrl)
        {
            if (!MakeupPGM.IsAvailable())
            {
                return;
            }
            var MFLowFlow = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            if (MFLowFlow == null)
            {
                return;
            }
            MakeupPGM.Elements.ClearRemain1st();
            var nInitHold = MFLowFlow.GetMakeupFlowProgramInitHoldTime();
            MakeupPGM.Elements.UpdateInitialHoldTime(nInitHold);
            for (Int16 nIndex = 1; nIndex < MAKEUPFLOW_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                MFLowFlow.GetMakeupFlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = MakeupPGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                // A row that CreateNewRow rejects is skipped, but reading continues with the next
                // index.
                if (newRow != null)
                {
                    MakeupPGM.Elements.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Same rebuild as the makeup program, but from the H2 program registers of the
        /// controller's H2 interface.
        /// </summary>
        private void UpdateH2FlowProgram(IGCZInstrumentDetector detCtrl)
        {
            if (!H2PGM.IsAvailable())
            {
                return;
            }
            var h2DetPgm = detCtrl as IGCZInstrumentDetectorH2Flow;
            if (h2DetPgm == null)
            {
                return;
            }
            H2PGM.Elements.ClearRemain1st();
            var nInitHold = h2DetPgm.GetH2FlowProgramInitHoldTime();
            H2PGM.Elements.UpdateInitialHoldTime(nInitHold);
            // The loop bound is ECDGASFLOW_PGM_MAXROW, which holds the same value of 8 as
            // H2FLOW_PGM_MAXROW.
            for (Int16 nIndex = 1; nIndex < ECDGASFLOW_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                h2DetPgm.GetH2FlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = H2PGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                if (newRow != null)
                {
                    H2PGM.Elements.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Same rebuild as the makeup program, from the air flow registers; it returns early
        /// without the air interface.
        /// </summary>
        private void UpdateAirFlowProgram(IGCZInstrumentDetector detCtrl)
        {
            if (!AirPGM.IsAvailable())
            {
                return;
            }
            var airDetPgm = detCtrl as IGCZInstrumentDetectorAirFlow;
            if (airDetPgm == null)
            {
                return;
            }
            AirPGM.Elements.ClearRemain1st();
            var nInitHold = airDetPgm.GetAirFlowProgramInitHoldTime();
            AirPGM.Elements.UpdateInitialHoldTime(nInitHold);
            for (Int16 nIndex = 1; nIndex < AIRFLOW_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                airDetPgm.GetAirFlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = AirPGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                if (newRow != null)
                {
                    AirPGM.Elements.Add(newRow);
                }
            }
        }

        /// <summary>
        /// The discharge gas program is read from the base controller interface, so only
        /// availability is checked.
        /// </summary>
        private void UpdateDischargeGasFlowProgram(IGCZInstrumentDetector detCtrl)
        {
            if (!DischGasPGM.IsAvailable())
            {
                return;
            }
            DischGasPGM.Elements.ClearRemain1st();
            var nInitHold = detCtrl.GetDischargeGasFlowProgramInitHoldTime();
            DischGasPGM.Elements.UpdateInitialHoldTime(nInitHold);
            for (Int16 nIndex = 1; nIndex < DISCHGASFLOW_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                detCtrl.GetDischargeGasFlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = DischGasPGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                if (newRow != null)
                {
                    DischGasPGM.Elements.Add(newRow);
                }
            }
        }
        
        /// <summary>
        /// The ECD gas program is rebuilt from the makeup program registers, and only for the plain
        /// ECD type. Because both programs share those registers, an ECD reads its makeup program
        /// here rather than into MakeupPGM.
        /// </summary>
        private void UpdateEcdGasFlowProgram(IGCZInstrumentDetector detCtrl)
        {
            var MFLowFlow = detCtrl as IGCZInstrumentDetectorMakeupFlow;
            if (MFLowFlow == null)
            {
                return;
            }
            if (!ECDGasPGM.IsAvailable() || _detConfig.UnitType.GetEnumValue() != Det_ID.ECD || MFLowFlow == null)
            {
                return;
            }
            ECDGasPGM.Elements.ClearRemain1st();
            var nInitHold = MFLowFlow.GetMakeupFlowProgramInitHoldTime();
            ECDGasPGM.Elements.UpdateInitialHoldTime(nInitHold);
            for (Int16 nIndex = 1; nIndex < ECDGASFLOW_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                MFLowFlow.GetMakeupFlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = ECDGasPGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                if (newRow != null)
                {
                    ECDGasPGM.Elements.Add(newRow);
                }
            }
        }

        /// <summary>
        /// The reference gas program is read from the base controller interface and runs last in
        /// UpdateBy.
        /// </summary>
        private void UpdateReferenceGasFlowProgram(IGCZInstrumentDetector detCtrl)
        {
            if (!RefGasPGM.IsAvailable())
            {
                return;
            }
            RefGasPGM.Elements.ClearRemain1st();
            var nInitHold = detCtrl.GetReferenceGasFlowProgramInitHoldTime();
            RefGasPGM.Elements.UpdateInitialHoldTime(nInitHold);
            for (Int16 nIndex = 1; nIndex < REFGAS_PGM_MAXROW; nIndex++)
            {
                float nRate = 0;
                float nFlow = 0;
                float nHoldTime = 0;
                detCtrl.GetReferenceGasFlowProgram(nIndex, out nRate, out nFlow, out nHoldTime);
                if ((nRate > -DecimalPlacesService.FLOAT_EPSILON) && (nRate < DecimalPlacesService.FLOAT_EPSILON))
                {
                    return;
                }
                IIDData newRow = RefGasPGM.Elements.CreateNewRow(nRate, nFlow, nHoldTime);
                if (newRow != null)
                {
                    RefGasPGM.Elements.Add(newRow);
                }
            }
        }

        /// <summary>
        /// Each program allows 8 rows: index 0 carries the initial hold time and indices 1 to 7
        /// carry steps. Send and update both loop from 1 to below this value.
        /// </summary>
        public static readonly int MAKEUPFLOW_PGM_MAXROW = 8;
        public static readonly int H2FLOW_PGM_MAXROW = 8;
        public static readonly int AIRFLOW_PGM_MAXROW = 8;
        public static readonly int ECDGASFLOW_PGM_MAXROW = 8;
        public static readonly int DISCHGASFLOW_PGM_MAXROW = 8;
        public static readonly int REFGAS_PGM_MAXROW = 8;

    }
}
