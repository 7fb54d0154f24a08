/*
 * Models one injection-port module as a tree of typed setting entries, each with an ID derived
 * from this module's ID plus the property it fills. The constructor stores the line-count ID,
 * pressure-unit ID and port number, then builds every entry. UpdateMetaData must run after the
 * unit type or flow type changes: it turns entries on or off and rebuilds the dual-mode and
 * flow-control entries, carrying their values across. UpdateBy and CreateNCBMData copy the same
 * fields in and out of a GCZInjectionPortConfig, and CreateStatusTraceInfoList derives trace
 * signals from the unit, heater, flow and dual-mode settings.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.GCUCDriverDomain;
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.TalleDex.DALTENIX.DataClass;
    using static Calvetix.TalleDex.DALTENIX.GCDevice.Z.GCAcquiredData;

    using Calvetix.GCDriver.Unit;

    /// <summary>
    /// Module settings hold no raw values of their own; every value lives in a child data entry
    /// whose availability is driven by UpdateMetaData.
    /// </summary>
    public class InjModuleConfig : StructDataBase<InjModuleConfig>, ILineModuleConfig, IModuleConfig, IMetaDataDependentValidate, IMetaDataDependent
    {
        /// <summary>
        /// Public constant that this class does not itself read; CreateModuleInfo passes its own
        /// "Inj" literal.
        /// </summary>
        public static readonly string DATA_ID_NO_INDEX = "Inj";

        private readonly string INJTEMP_SIGNAL_ID_FORMAT = "Line{0}InjTemp";
        private readonly string INJCARGAS_PRESS_ID_FORMAT = "Line{0}CarPress";
        private readonly string INJCARGAS_FLOW_ID_FORMAT = "Line{0}CarFlow";
        private readonly string INJCARGASR_FLOW_ID_FORMAT = "Line{0}CarFlowR";
        private readonly string INJCARCOL_FLOW_ID_FORMAT = "Line{0}CarColumnFlow";
        private readonly string INJCARLV_FLOW_ID_FORMAT = "Line{0}CarVelocity";

        /// <summary>
        /// Passed to LineNoData and kept so that CreateChanged can rebuild an equal instance.
        /// </summary>
        private string _maxNumberOflinesID = string.Empty;

        /// <summary>
        /// Passed to every InjFlowCtrlSettings built here and returned unchanged by
        /// GetPressureUnitDataID.
        /// </summary>
        private string _unitDataID = string.Empty;

        /// <summary>
        /// Used as the starting value of InjPortNo and passed again by CreateChanged.
        /// </summary>
        private InjNo _injNo;

        public LineNoData LineNo { get; private set; }

        public AsciiStringData Name { get; private set; }

        public EnumDataSimple<Inj_ID> UnitType { get; private set; }

        /// <summary>
        /// Replaced by a new instance in UpdateMetaData; holding a reference across that call
        /// leaves you with the old entry.
        /// </summary>
        public EnumDataSimple<DualMode> InjDualMode { get; private set; }

        public IntData Position { get; private set; }

        public EnumDataSimple<InjNo> InjPortNo { get; private set; }

        /// <summary>
        /// Switched on or off by cg1 in Initialize, which reads InjDualMode: on unless the mode is
        /// SingleR.
        /// </summary>
        public OnOffEnumData<CarGasType> CarrierGasType { get; private set; }

        /// <summary>
        /// Switched by cg2: on unless the mode is SingleL, so in Dual mode both carrier-gas entries
        /// are on.
        /// </summary>
        public OnOffEnumData<CarGasType> CarrierGasTypeR { get; private set; }

        public InjHeaterSettings Heater { get; private set; }

        public InjHeaterSettings PreColumnHeater { get; private set; }

        /// <summary>
        /// Also replaced in UpdateMetaData once the real unit type is known; it starts with
        /// Inj_ID.None.
        /// </summary>
        public InjFlowCtrlSettings InjFlowCtrl { get; private set; }

        public IntData SeptumUsedThreshold { get; private set; }

        public IntData InsertUsedThreshold { get; private set; }

        public DoubleData BackflushAutoReturnTime { get; private set; }

        public IntData APCPort { get; private set; }

        public IntData ControlMode { get; private set; }

        public EnumDataSimple<HPPort> HePurifier { get; private set; }

        public InjModuleConfig(string id, string displayName, bool available, bool isReadonly, string maxNumberOflinesID, string unitDataID, InjNo injNo)
            : base(id, displayName, available, isReadonly)
        {
            // These fields must be set before Initialize runs, because it reads all three.
            _maxNumberOflinesID = maxNumberOflinesID;
            _unitDataID = unitDataID;
            _injNo = injNo;

            // InitializeInternalData runs first, but neither method reads entries made by the
            // other, so their order matters only for how the entries are laid out.
            this.InitializeInternalData();
            this.Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Arguments follow the constructor's order, so a new constructor parameter has to be
            // added here too, or changed copies lose it.
            return base.CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this.IsAvailable(), this.IsReadonly(), _maxNumberOflinesID, _unitDataID, _injNo);
        }

        private void InitializeInternalData()
        {
            // Each Create call turns the property expression into a child ID under this module's
            // ID, so the same expression always gets the same base.
            var creator = new EntryIDCreator(GetID());
            var enumProvider = new GCZEnumResourceProvider();

            // Unlike the entries in Initialize, these four pass a literal true as the last flag
            // instead of IsReadonly().
            Position = new IntData(creator.Create<IntData>(() => Position), "Position", 0, string.Empty, 0, 9, 1, true, true);
            APCPort = new IntData(creator.Create<IntData>(() => APCPort), ConfigResource.APCPort, 0, string.Empty, 0, int.MaxValue, 1, true, true);
            ControlMode = new IntData(creator.Create<IntData>(() => ControlMode), ConfigResource.InjControlMode, 0, string.Empty, 0, int.MaxValue, 1, true, true);
            HePurifier = new EnumDataSimple<HPPort>(creator.Create<EnumDataSimple<HPPort>>(() => HePurifier), ConfigResource.HePurifier, enumProvider, true, true);
        }

        private void Initialize()
        {
            var creator = new EntryIDCreator(GetID());
            var enumProvider = new GCZEnumResourceProvider();

            // UnitType starts at None, so the module stays unavailable until UpdateBy or the user
            // sets a type and UpdateMetaData runs.
            this.UnitType = new EnumDataSimple<Inj_ID>(creator.Create<EnumDataSimple<Inj_ID>>(() => UnitType), ConfigResource.InjType, Inj_ID.None, enumProvider, true, true);

            this.InjPortNo = new EnumDataSimple<InjNo>(creator.Create<EnumDataSimple<InjNo>>(() => InjPortNo), ConfigResource.InjPortNo, _injNo, enumProvider, true, true);

            LineNo = new LineNoData(creator.Create<LineNoData>(() => LineNo), ConfigResource.LineNo, enumProvider, true, IsReadonly(), _maxNumberOflinesID);

            this.Name = new AsciiStringData(creator.Create<AsciiStringData>(() => Name), ConfigResource.UnitName, 1, 7, " ", true, IsReadonly());

            // InjDualMode must exist before the carrier-gas conditions below, because they take
            // its ID.
            InjDualMode = new EnumDataSimple<DualMode>(creator.Create<EnumDataSimple<DualMode>>(() => InjDualMode), ConfigResource.InjDualMode, DualMode.SingleL, enumProvider, true, IsReadonly());

            var cg1 = new EnumOnOffCondition<DualMode>(this.InjDualMode.GetID(), mode => (mode != DualMode.SingleR));
            this.CarrierGasType = new OnOffEnumData<CarGasType>(creator.Create<OnOffEnumData<CarGasType>>(() => CarrierGasType), ConfigResource.CarrierGasType, CarGasType.He, new GCZEnumResourceProvider(), true, IsReadonly(), cg1);

            var cg2 = new EnumOnOffCondition<DualMode>(this.InjDualMode.GetID(), mode => (mode != DualMode.SingleL));
            this.CarrierGasTypeR = new OnOffEnumData<CarGasType>(creator.Create<OnOffEnumData<CarGasType>>(() => CarrierGasTypeR), ConfigResource.CarrierGasR, CarGasType.He, enumProvider, true, IsReadonly(), cg2);

            this.Heater = new InjHeaterSettings(creator.Create<InjHeaterSettings>(() => Heater), ConfigResource.InjHeater, true, IsReadonly());

            this.PreColumnHeater = new InjHeaterSettings(creator.Create<InjHeaterSettings>(() => PreColumnHeater), ConfigResource.PreColumnHeater, true, IsReadonly());

            // Built with Inj_ID.None as a placeholder; UpdateMetaData rebuilds it with the actual
            // unit type.
            this.InjFlowCtrl = new InjFlowCtrlSettings(creator.Create<InjFlowCtrlSettings>(() => InjFlowCtrl), ConfigResource.FlowCtrl, IsReadonly(), Inj_ID.None, _unitDataID, InjDualMode.GetID());
            // Same argument pattern as Position, with 9999 in place of 9; the insert threshold
            // below matches it.
            this.SeptumUsedThreshold = new IntData(creator.Create<IntData>(() => SeptumUsedThreshold), ConfigResource.InjSeptumThreshold, 0, string.Empty, 0, 9999, 1, true, IsReadonly());
            this.InsertUsedThreshold = new IntData(creator.Create<IntData>(() => InsertUsedThreshold), ConfigResource.InjInsertThreshold, 0, string.Empty, 0, 9999, 1, true, IsReadonly());
            // The double counterpart of that pattern, with 9999.9 as the upper value and 0.1 as
            // the step.
            this.BackflushAutoReturnTime = new DoubleData(creator.Create<DoubleData>(() => BackflushAutoReturnTime), ConfigResource.InjBackflushAutoReturnTime, 0.0, string.Empty, 0.0, 9999.9, 0.1, true, IsReadonly());
        }

        /// <summary>
        /// モデル間で制限設定が異なるのでチェック処理して対応する。
        /// </summary>
        internal void UpdateMetaData()
        {
            // The creator and expressions are the same as in Initialize, so the rebuilt entries
            // get the same IDs and the carrier-gas conditions that point at InjDualMode's ID still
            // find it.
            var creator = new EntryIDCreator(GetID());
            var enumProvider = new GCZEnumResourceProvider();
            var type = this.UnitType.GetEnumValue();
            // Read from the current InjFlowCtrl before it is rebuilt at the end, so the flow type
            // set by UpdateBy counts here.
            var flowType = this.InjFlowCtrl.FlowType.GetEnumValue();

            var available = (type != Inj_ID.None);
            SetAvailable(available);
            // With no unit type, only the module's own availability changes; the child entries
            // keep their earlier state.
            if (!available)
                return;

            // For example, FLCN_ONLY with a DAFC flow type gives true, but FLCN_ONLY with any
            // other flow type gives false.
            var isRHEAddon = (type == Inj_ID.DINJ) || (type == Inj_ID.OTHER) || ((type == Inj_ID.FLCN_ONLY) && (flowType == FlowUnitType.DAFC));

            var prevDual = InjDualMode.GetEnumValue();
            // Only DINJ may pick SingleR; every other type gets only Dual and SingleL.
            var modeRange = new List<DualMode>() { DualMode.Dual, DualMode.SingleL };
            if (type == Inj_ID.DINJ)
                modeRange.Add(DualMode.SingleR);

            IEnumResourceProvider resourceProvider;
            if (type == Inj_ID.DINJ)
                resourceProvider = enumProvider;
            else
                resourceProvider = new GCZSInjDualModeResourceProvider();

            // isRHEAddon is passed where Initialize passes true, so non-RHE types get false in
            // that slot.
            InjDualMode = new EnumDataSimple<DualMode>(
                                    creator.Create<EnumDataSimple<DualMode>>(() => InjDualMode),
                                    ConfigResource.InjDualMode,
                                    DualMode.SingleL,
                                    modeRange,
                                    resourceProvider,
                                    isRHEAddon,
                                    IsReadonly());

            // Restores the mode chosen before the rebuild, so switching unit types keeps the
            // user's mode where the new entry accepts it.
            InjDualMode.UpdateByEnum(prevDual);

            // None has already returned above, so in effect this is true for every type except
            // FLCN_ONLY; isLine below is the same test.
            var isInj = ((this.UnitType.GetEnumValue() != Inj_ID.None) && (this.UnitType.GetEnumValue() != Inj_ID.FLCN_ONLY));
            Heater.SetAvailable(isInj);

            // The pre-column heater and the backflush return time are only offered for PCUTINJ.
            var isPreColumnAvailable = this.UnitType.GetEnumValue() == Inj_ID.PCUTINJ;
            this.PreColumnHeater.SetAvailable(isPreColumnAvailable);
            this.BackflushAutoReturnTime.SetAvailable(isPreColumnAvailable);

            var isLine = (this.UnitType.GetEnumValue() != Inj_ID.None) && (this.UnitType.GetEnumValue() != Inj_ID.FLCN_ONLY);
            this.SeptumUsedThreshold.SetAvailable(isLine);
            this.InsertUsedThreshold.SetAvailable(isLine);

            ((EnumDataSimple<CarGasType>)CarrierGasType).SetAvailable((this.UnitType.GetEnumValue() != Inj_ID.None));
            ((EnumDataSimple<CarGasType>)CarrierGasTypeR).SetAvailable(this.UnitType.GetEnumValue() == Inj_ID.DINJ);

            // The flow-control entry is rebuilt because its constructor takes the unit type; its
            // values are saved first and written back, and its own metadata is refreshed last.
            var prev = InjFlowCtrl.GetValue();
            InjFlowCtrl = new InjFlowCtrlSettings(creator.Create<InjFlowCtrlSettings>(() => InjFlowCtrl), ConfigResource.FlowCtrl, IsReadonly(), UnitType.GetEnumValue(), _unitDataID, InjDualMode.GetID());
            InjFlowCtrl.Update(prev);
            InjFlowCtrl.UpdateMetaData();
        }

        public bool IsAvailableModule()
        {
            // Both the port number and the unit type must be set; either one at None makes the
            // module unusable.
            return (InjPortNo.GetEnumValue() != InjNo.None) && (UnitType.GetEnumValue() != Inj_ID.None);
        }

        /// <summary>
        /// 使用するライン番号を返す
        /// </summary>
        public ELineNo GetLineNo()
        {
            // LineNo's value comes straight from the LineNoData entry built in Initialize with the
            // line-count ID.
            return LineNo.GetEnumValue();
        }

        /// <summary>
        /// Writes every field except InjPortNo and LineNo, and does not call UpdateMetaData itself,
        /// so availability is only refreshed when the caller runs it afterwards.
        /// </summary>
        internal void UpdateBy(GCZInjectionPortConfig ncbmInjConfig)
        {
            this.Name.UpdateByStringValue(ncbmInjConfig.Name);
            this.UnitType.UpdateByEnum(ncbmInjConfig.InjType);
            this.InjDualMode.UpdateByEnum(ncbmInjConfig.Mode);

            this.Position.UpdateByIntValue(ncbmInjConfig.Position);

            this.CarrierGasType.UpdateByEnum(ncbmInjConfig.CarrierGasType);
            this.CarrierGasTypeR.UpdateByEnum(ncbmInjConfig.CarrierGasTypeR);

            Heater.Port.UpdateByEnum(ncbmInjConfig.HeaterPort);
            Heater.UnitType.UpdateByEnum(ncbmInjConfig.HeaterUnitType);
            // Going through decimal rounds the float to its shortest decimal form first, so 0.1f
            // becomes 0.1 rather than 0.100000001490116.
            Heater.MaxTemp.UpdateByDoubleValue((double)(decimal)ncbmInjConfig.HeaterMaxTemp);

            PreColumnHeater.Port.UpdateByEnum(ncbmInjConfig.HeaterPortPre);
            PreColumnHeater.UnitType.UpdateByEnum(ncbmInjConfig.HeaterUnitTypePre);
            PreColumnHeater.MaxTemp.UpdateByDoubleValue((double)(decimal)ncbmInjConfig.MaxTempPre);

            this.InjFlowCtrl.FlowPort.UpdateByEnum(ncbmInjConfig.FlowPort);
            this.InjFlowCtrl.FlowPrimPress.UpdateByEnum(ncbmInjConfig.PrimPress);
            this.InjFlowCtrl.FlowSlot.UpdateByEnum(ncbmInjConfig.FlowSlot);
            this.InjFlowCtrl.FlowType.UpdateByEnum(ncbmInjConfig.FlowType);
            this.InjFlowCtrl.RefGasType.UpdateByEnum(ncbmInjConfig.RefGasType);

            this.SeptumUsedThreshold.UpdateByIntValue(ncbmInjConfig.SeptumUsedCounts);
            this.InsertUsedThreshold.UpdateByIntValue(ncbmInjConfig.InsertUsedCounts);

            this.BackflushAutoReturnTime.UpdateByDoubleValue((double)(decimal)ncbmInjConfig.BackFlushTime);
            this.APCPort.UpdateByIntValue(ncbmInjConfig.APCPort);
            this.ControlMode.UpdateByIntValue(ncbmInjConfig.ControlMode);
            this.HePurifier.UpdateByEnum(ncbmInjConfig.HePurifier);
        }

        /// <summary>
        /// Returns the unit-data ID given to the constructor, the same one passed to InjFlowCtrl.
        /// </summary>
        public string GetPressureUnitDataID()
        {
            return _unitDataID;
        }

        public bool HasAdvancedMethodSettings()
        {
            // Flow type only matters for FLCN_ONLY; the five types listed below return true
            // whatever the flow type.
            var type = UnitType.GetEnumValue();
            var flowType = InjFlowCtrl.FlowType.GetEnumValue();

            if ((type == Inj_ID.SPL)
                || (type == Inj_ID.PTV)
                || (type == Inj_ID.PCUTINJ)
                || (type == Inj_ID.WBI)
                || (type == Inj_ID.SINJ))
            {
                return true;
            }
            else if (type == Inj_ID.FLCN_ONLY)
            {
                if ((flowType == FlowUnitType.AFC_PU) || (flowType == FlowUnitType.AFC_WBI))
                    return true;
                else if (flowType == FlowUnitType.AFC_PrecutInj)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Returned traces are numbered from startIndex with no gaps, so a caller can continue at
        /// startIndex plus the list's Count.
        /// </summary>
        public List<GCZStatusTraceInfo> CreateStatusTraceInfoList(int startIndex, string gcName, string pressureUnit)
        {
            var type = UnitType.GetEnumValue();
            var dualMode = InjDualMode.GetEnumValue();
            var flowType = InjFlowCtrl.FlowType.GetEnumValue();
            var heaterPort = Heater.Port.GetEnumValue();
            var unitStrings = new UnitStrings();

            // No heater and no flow controller means there is nothing to trace.
            if ((heaterPort == HeaterPort.None) && (flowType == FlowUnitType.None))
                return new List<GCZStatusTraceInfo>();

            var result = new List<GCZStatusTraceInfo>();
            var localIndex = startIndex;

            // The temperature trace is labelled with the module name; the flow and pressure traces
            // are labelled with the line number.
            if (heaterPort != HeaterPort.None)
            {
                var tempID = new GCZStatusTraceID(
                                    InjPortNo.GetEnumValue(),
                                    LineNo.GetEnumValue(),
                                    StatusDataID.InjTemperature,
                                    string.Format(INJTEMP_SIGNAL_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));

                var tempInfo = new GCZStatusTraceInfo(
                                            localIndex,
                                            string.Format(TraceResource.AUX_InjTemp_FORMAT, this.Name.GetStringValue()),
                                            unitStrings.Get(UnitStrings.Eid.Unit_Celsius),
                                            gcName,
                                            tempID);
                result.Add(tempInfo);
                localIndex++;
            }

            // From here on flowType is never None, so the None case in the switch below never
            // runs.
            if (flowType == FlowUnitType.None)
                return result;

            // DAFC gets no pressure trace; every other flow type does.
            switch (flowType)
            {
                case FlowUnitType.None:
                case FlowUnitType.DAFC:
                    break;

                default:
                    var carPTraceID = new GCZStatusTraceID(
                                                InjPortNo.GetEnumValue(),
                                                LineNo.GetEnumValue(),
                                                StatusDataID.InjPressure,
                                                string.Format(INJCARGAS_PRESS_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));

                    var carPTraceInfo = new GCZStatusTraceInfo(
                                                localIndex,
                                                string.Format(TraceResource.AUX_CarPress_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())),
                                                pressureUnit,
                                                gcName,
                                                carPTraceID);
                    result.Add(carPTraceInfo);
                    localIndex++;

                    break;
            }

            // Every module that gets this far gets a carrier-flow trace.
            var carFTraceID = new GCZStatusTraceID(
                                        InjPortNo.GetEnumValue(),
                                        LineNo.GetEnumValue(),
                                        StatusDataID.InjFlow,
                                        string.Format(INJCARGAS_FLOW_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));
            var carFTraceInfo = new GCZStatusTraceInfo(
                                        localIndex,
                                        string.Format(TraceResource.AUX_CarFlow_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())),
                                        unitStrings.Get(UnitStrings.Eid.Unit_mL_min),
                                        gcName,
                                        carFTraceID);
            result.Add(carFTraceInfo);
            localIndex++;

            // 流量単位がRHE用の場合
            if ((flowType == FlowUnitType.DAFC) && (dualMode == DualMode.Dual))
            {
                var carFRTraceID = new GCZStatusTraceID(
                                            InjPortNo.GetEnumValue(),
                                            LineNo.GetEnumValue(),
                                            StatusDataID.InjFlow2,
                                            string.Format(INJCARGASR_FLOW_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));
                var carFRTraceInfo = new GCZStatusTraceInfo(
                                            localIndex,
                                            string.Format(TraceResource.AUX_CarRFlow_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())),
                                            unitStrings.Get(UnitStrings.Eid.Unit_mL_min),
                                            gcName,
                                            carFRTraceID);
                result.Add(carFRTraceInfo);
                localIndex++;
            }

            if ((flowType == FlowUnitType.AFC_PU) || (flowType == FlowUnitType.AFC_WBI))
            {
                var carColFTraceID = new GCZStatusTraceID(
                                            InjPortNo.GetEnumValue(),
                                            LineNo.GetEnumValue(),
                                            StatusDataID.InjColumnFlow,
                                            string.Format(INJCARCOL_FLOW_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));
                var carColFTraceInfo = new GCZStatusTraceInfo(
                                            localIndex,
                                            string.Format(TraceResource.AUX_CarColumnFlow_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())),
                                            unitStrings.Get(UnitStrings.Eid.Unit_mL_min),
                                            gcName,
                                            carColFTraceID);
                result.Add(carColFTraceInfo);
                localIndex++;
            }

            if ((flowType == FlowUnitType.AFC_PU) || (flowType == FlowUnitType.AFC_WBI))
            {
                var carLvFTraceID = new GCZStatusTraceID(
                                            InjPortNo.GetEnumValue(),
                                            LineNo.GetEnumValue(),
                                            StatusDataID.InjLinearVelocity,
                                            string.Format(INJCARLV_FLOW_ID_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())));
                var carLvFTraceInfo = new GCZStatusTraceInfo(
                                            localIndex,
                                            string.Format(TraceResource.AUX_CarLVeleocity_FORMAT, Convert.ToInt32(LineNo.GetEnumValue())),
                                            unitStrings.Get(UnitStrings.Eid.Unit_mL_min),
                                            gcName,
                                            carLvFTraceID);
                result.Add(carLvFTraceInfo);
                localIndex++;
            }

            return result;
        }

        /// <summary>
        /// The reverse of UpdateBy, plus InjNo from InjPortNo. LineNo is not written.
        /// </summary>
        public GCZInjectionPortConfig CreateNCBMData()
        {
            // Integer entries are narrowed to short, and doubles go through decimal to float, the
            // reverse of the conversion UpdateBy uses.
            GCZInjectionPortConfig result = new GCZInjectionPortConfig()
            {
                InjNo = InjPortNo.GetEnumValue(),
                InjType = UnitType.GetEnumValue(),
                APCPort = (short)APCPort.GetIntValue(),
                BackFlushTime = (float)(decimal)BackflushAutoReturnTime.GetDoubleValue(),
                CarrierGasType = CarrierGasType.GetEnumValue(),
                CarrierGasTypeR = CarrierGasTypeR.GetEnumValue(),
                ControlMode = (short)ControlMode.GetIntValue(),
                FlowPort = InjFlowCtrl.FlowPort.GetEnumValue(),
                FlowSlot = InjFlowCtrl.FlowSlot.GetEnumValue(),
                FlowType = InjFlowCtrl.FlowType.GetEnumValue(),
                PrimPress = InjFlowCtrl.FlowPrimPress.GetEnumValue(),
                RefGasType = InjFlowCtrl.RefGasType.GetEnumValue(),
                HeaterPort = Heater.Port.GetEnumValue(),
                HeaterUnitType = Heater.UnitType.GetEnumValue(),
                HeaterMaxTemp = (float)(decimal)Heater.MaxTemp.GetDoubleValue(),
                HeaterPortPre = PreColumnHeater.Port.GetEnumValue(),
                HeaterUnitTypePre = PreColumnHeater.UnitType.GetEnumValue(),
                MaxTempPre = (float)(decimal)PreColumnHeater.MaxTemp.GetDoubleValue(),
                HePurifier = HePurifier.GetEnumValue(),
                InsertUsedCounts = (short)InsertUsedThreshold.GetIntValue(),
                Mode = InjDualMode.GetEnumValue(),
                Name = Name.GetStringValue(),
                Position = (short)Position.GetIntValue(),
                SeptumUsedCounts = (short)SeptumUsedThreshold.GetIntValue(),
            };
            return result;
        }

        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            List<KeyValuePair<string, string>> propList = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("ModuleList", Name.GetStringValue()),
            };

            // The report module has a single "ModuleList" property holding the module name.
            ExtSysCheckReportModuleInfo stockInfo = new ExtSysCheckReportModuleInfo("Inj", propList);

            return stockInfo;
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            // Validation is fully delegated to the base class, using the related values the caller
            // supplies.
            return base.ValidateWithRefValues(candidateRelatedValues, value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The related values are ignored; the result is whatever availability UpdateMetaData
            // last set.
            return IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            // This module's related IDs are exactly the flow-control entry's.
            return this.InjFlowCtrl.GetRelatedIDs();
        }

        /// <summary>
        /// 装置動作に使用するインジェクションユニットかを返す
        /// </summary>
        /// <returns>
        /// 装置動作に使用するインジェクションユニットの場合はtrueを返す。<br/>
        /// 装置動作に使用しないインジェクションユニットの場合はfalseを返す。
        /// </returns>
        public bool IsUsing()
        {
            // An available module placed in no line does not count as in use.
            return IsAvailableModule() && (GetLineNo() != ELineNo.NotInLine);
        }

        #region RContolSettings

        /// <summary>
        /// 指定LineがL使用可能か
        /// </summary>
        public bool EnableLColumn()
        {
            // When the mode entry is unavailable, the L side is enabled whatever mode value it
            // holds.
            return (!(this.InjDualMode.IsAvailable()) || (this.InjDualMode.GetEnumValue() != DualMode.SingleR));
        }

        /// <summary>
        /// 指定LineがRが使用可能か
        /// </summary>
        public bool EnableRColumn()
        {
            // Unlike isRHEAddon in UpdateMetaData, OTHER needs a DAFC flow type here. For example,
            // FLCN_ONLY with DAFC in Dual mode gives true, and in SingleL it gives false while the
            // mode entry is available.
            return ((this.UnitType.GetEnumValue() == Inj_ID.DINJ)
                    || ((this.UnitType.GetEnumValue() == Inj_ID.OTHER) && (this.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAFC))
                    || ((this.UnitType.GetEnumValue() == Inj_ID.FLCN_ONLY) && (this.InjFlowCtrl.FlowType.GetEnumValue() == FlowUnitType.DAFC)))
                    && (!(this.InjDualMode.IsAvailable()) || (this.InjDualMode.GetEnumValue() != DualMode.SingleL));
        }

        #endregion RContolSettings
    }
}
