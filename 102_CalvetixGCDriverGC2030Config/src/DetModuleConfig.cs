/*
 * Holds the editable configuration of one detector module as a tree of typed data items, each with
 * an entry ID built from this module's ID. The constructor builds these items in two passes. The
 * first pass creates the items that are always read-only, and the second creates the rest, some of
 * which refer to items from the first. UpdateBy copies values in from a GCZDetectorConfig,
 * CreateNCBMData maps them back out, and UpdateMetaData then recomputes which items are available
 * from the detector type, pre-heater and flow controller. The remaining methods answer capability
 * questions and return per-type limits and defaults for method settings, all chosen by the current
 * UnitType value.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// Passes itself as the type argument of StructDataBase, and keeps the extra constructor
    /// arguments in fields so that CreateChanged can rebuild an equivalent instance.
    /// </summary>
    public class DetModuleConfig : StructDataBase<DetModuleConfig>, ILineModuleConfig
    {
        public LineNoData LineNo { get; private set; }

        public AsciiStringData Name { get; private set; }

        public IntData Position { get; private set; }

        public EnumDataSimple<Det_ID> UnitType { get; private set; }

        public EnumDataSimple<DetNo> Port { get; private set; }

        public BoolData ExistPowerController { get; private set; }

        public OnOffBoolData UsePowerController { get; private set; }

        public EnumDataSimple<EDetBasePeriod> BasePeriod { get; private set; }

        public DetHeaterSettings Heater { get; private set; }

        public DetPreHeaterSettings PreHeater { get; private set; }

        public EnumDataSimple<CutOffFreq> FilterTimeConst { get; private set; }

        public EnumDataSimple<PreampX> Preamprifier { get; private set; }

        public EnumDataSimple<InputRangeUnit> InputRange { get; private set; }

        public DetFlowCtrl Flow { get; private set; }

        public EnumDataSimple<HPPort> HePurifier { get; private set; }

        public EnumDataSimple<DualMode> Mode { get; private set; }

        public DetFlowCtrl FlowR { get; private set; }

        public IntData ECDFrequency { get; private set; }

        public EnumDataSimple<InterferenceFilter> FPDFilter { get; private set; }

        /// <summary>
        /// Shared ECD temperature setting supplied by the caller. GetMethodMaxTemp reads it to
        /// choose between 400.0 and 350.0 for the ECD types, and CreateChanged passes it on
        /// unchanged.
        /// </summary>
        private EnumDataSimple<ECDMaxTempSetting> _ecdMaxTemp = null;

        /// <summary>
        /// ID of the data item that LineNo uses as its condition; it is kept so CreateChanged can
        /// pass the same ID to the copy.
        /// </summary>
        private string _maxNumberOflinesID = string.Empty;

        /// <summary>
        /// Default value for Port, which is otherwise only set from device data in UpdateBy.
        /// </summary>
        private DetNo _detNo = DetNo.None;

        /// <summary>
        /// The fields must be stored before the two initializers run: InitializeInternalData reads
        /// _detNo for Port's default, and Initialize reads _maxNumberOflinesID for LineNo.
        /// InitializeInternalData must also run first, because Initialize builds
        /// UsePowerController's condition from ExistPowerController.GetID().
        /// </summary>
        public DetModuleConfig(string id, string displayName, bool available, bool isReadonly,
                                string maxNumberOflinesID, EnumDataSimple<ECDMaxTempSetting> ecdMaxTemp, DetNo detNo)
            : base(id, displayName, available, isReadonly)
        {
            this._maxNumberOflinesID = maxNumberOflinesID;
            this._ecdMaxTemp = ecdMaxTemp;
            this._detNo = detNo;

            this.InitializeInternalData();

            Initialize();
        }

        /// <summary>
        /// Builds a new instance through CreateChangedWithParams with the value applied. It passes
        /// the same ID, display name, flags and the three extra constructor arguments, so the copy
        /// has the same line-count condition, ECD setting and default port.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this.IsAvailable(), this.IsReadonly(), this._maxNumberOflinesID, this._ecdMaxTemp, this._detNo);
        }

        /// <summary>
        /// Used by CreateChromTraceInfo to name a trace; for example, signalIndex 2 gives
        /// "Signal2".
        /// </summary>
        private readonly string SIGNAL_INDEX_FORMAT = "Signal{0}";


        /// <summary>
        /// Creates the items whose read-only flag is fixed to true regardless of IsReadonly(), so
        /// their values change only through UpdateBy.
        /// </summary>
        private void InitializeInternalData()
        {
            //---- Entry IDは"GC_Sch.Inj.1.Type" のように.区切りでのID指定形式です。
            EntryIDCreator creator = new EntryIDCreator(GetID());

            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();

            // Defaults to false and, unlike the other items, uses a literal display name. Its ID
            // is the condition source for UsePowerController in Initialize.
            this.ExistPowerController = new BoolData(
                creator.Create(() => this.ExistPowerController), "Exist power controller", false, available: true, isReadonly: true);

            this.HePurifier = new EnumDataSimple<HPPort>(
                                creator.Create(() => this.HePurifier),
                                ConfigResource.HePurifier, resourceProvider, true, true);

            // Range 0 to 9 in steps of 1, default 0. CreateNCBMData narrows it to a 16-bit value.
            this.Position = new IntData(
                            creator.Create(() => this.Position),
                            "Position", defaultValue: 0, unit: string.Empty, min: 0, max: 9, increment: 1, available: true, isReadonly: true);

            this.Port = new EnumDataSimple<DetNo>(
                        creator.Create(() => this.Port),
                        ConfigResource.DetPortNo, defaultValue: this._detNo, resourceProvider: resourceProvider, available: true, isReadonly: true);
        }

        /// <summary>
        /// Unlike InitializeInternalData, most items here take their read-only flag from the
        /// module's own IsReadonly().
        /// </summary>
        private void Initialize()
        {
            //---- Entry IDは"GC_Sch.Inj.1.Type" のように.区切りでのID指定形式です。
            EntryIDCreator creator = new EntryIDCreator(GetID());

            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();

            var unitStrings = new UnitStrings();            // ※解放を考えていないので、new一発で問題無し。そうでない場合にはnewしてdisposeを行うこと。


            // Created before Flow and FlowR because both read its value as their detType. At
            // construction this is only the default value, which is why UpdateMetaData rebuilds
            // Flow once the type is known.
            this.UnitType = new EnumDataSimple<Det_ID>(creator.Create(() => this.UnitType),
                                ConfigResource.DetUnitType, resourceProvider, true, true);

            // Availability of the line number depends on the item whose ID was passed in as
            // maxNumberOflinesID.
            this.LineNo = new LineNoData(
                            creator.Create(() => this.LineNo),
                            ConfigResource.LineNo, resourceProvider: resourceProvider, isAvailable: true, isReadonly: this.IsReadonly(), conditionDataID: this._maxNumberOflinesID);

            // The name must be 1 to 7 characters; it defaults to a single space.
            this.Name = new AsciiStringData(
                            creator.Create(() => this.Name),
                            ConfigResource.UnitName, minlength: 1, maxlength: 7, defaultValue: " ", available: true, isReadonly: this.IsReadonly());

            // Links UsePowerController to the ExistPowerController item by its ID, with true as
            // the expected value.
            BoolOnOffCondition onOffCondition = new BoolOnOffCondition(this.ExistPowerController.GetID(), true);

            this.UsePowerController = new OnOffBoolData(
                                        creator.Create(() => this.UsePowerController), ConfigResource.UsePowerControl, defaultValue: false, available: true, isReadonly: this.IsReadonly(),
                                        condition: onOffCondition);


            this.BasePeriod = new EnumDataSimple<EDetBasePeriod>(
                                creator.Create(() => this.BasePeriod),
                                ConfigResource.BasePeriod, resourceProvider, true, this.IsReadonly());

            this.Heater = new DetHeaterSettings(
                            creator.Create(() => this.Heater), available: true, isReadonly: this.IsReadonly());

            this.PreHeater = new DetPreHeaterSettings(
                                creator.Create(() => this.PreHeater), available: true, isReadonly: this.IsReadonly());


            // The allowed range is every CutOffFreq value except Auto, so Auto cannot be chosen
            // for this item. The default is T200msec.
            var list = new List<CutOffFreq>((CutOffFreq[])Enum.GetValues(typeof(CutOffFreq)));
            list.Remove(CutOffFreq.Auto);
            this.FilterTimeConst = new EnumDataSimple<CutOffFreq>(
                                        creator.Create(() => this.FilterTimeConst),
                                        ConfigResource.FilterTimeConst, defaultValue: CutOffFreq.T200msec, range: list, resourceProvider: resourceProvider, available: true, isReadonly: this.IsReadonly());


            this.Preamprifier = new EnumDataSimple<PreampX>(
                                    creator.Create(() => this.Preamprifier),
                                    ConfigResource.Preamplifier, resourceProvider, true, this.IsReadonly());

            this.InputRange = new EnumDataSimple<InputRangeUnit>(
                                creator.Create(() => this.InputRange),
                                ConfigResource.InputRange, resourceProvider, true, this.IsReadonly());

            this.Flow = new DetFlowCtrl(
                          creator.Create(() => this.Flow),
                          displayName: ConfigResource.DetFlowCtrl, available: true, isReadonly: this.IsReadonly(), detType: this.UnitType.GetEnumValue());

            this.Mode = new EnumDataSimple<DualMode>(
                            creator.Create(() => this.Mode), ConfigResource.DetDualMode, resourceProvider, true, this.IsReadonly());

            this.FlowR = new DetFlowCtrl(
                          creator.Create(() => this.FlowR),
                          displayName: ConfigResource.DetFlowCtrl_R, available: true, isReadonly: this.IsReadonly(), detType: this.UnitType.GetEnumValue());

            // The positional arguments are: default 40, the kHz unit string, minimum 0, maximum
            // 160 and increment 1.
            this.ECDFrequency = new IntData(
                                    creator.Create(() => this.ECDFrequency),
                                    ConfigResource.ECDFrequency, 40, unitStrings.Get(UnitStrings.Eid.Unit_kHz), 0, 160, 1, true, this.IsReadonly());

            this.FPDFilter = new EnumDataSimple<InterferenceFilter>(
                                creator.Create(() => this.FPDFilter), ConfigResource.InterferenceFilter, resourceProvider, true, this.IsReadonly());
        }

        /// <summary>
        /// Recomputes availability for the module and its sub-items from the current values, so
        /// call it after values change, for example after UpdateBy. Flow is replaced with a new
        /// object on each call that gets past the availability check.
        /// </summary>
        public void UpdateMetaData()
        {
            EntryIDCreator creator = new EntryIDCreator(GetID());

            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();

            var unitStrings = new UnitStrings();


            // Module availability rules: type None makes it unavailable; TCD_L, AD_V and AD_I are
            // always available; TCD_S needs a pre-heater port, a pre-heater type and a flow APC
            // type; every other type needs only a flow APC type. For example, FID with
            // Flow.APCType None is unavailable.
            bool available = true;
            if (this.UnitType.GetEnumValue() == Det_ID.None)
            {
                available = false;
            }
            else
            {
                switch (this.UnitType.GetEnumValue())
                {
                    case Det_ID.TCD_L:
                    case Det_ID.AD_V:
                    case Det_ID.AD_I:
                        break;

                    case Det_ID.TCD_S:
                        {
                            if ((this.PreHeater.Port.GetEnumValue() == HeaterPort.None) ||
                                (this.PreHeater.UnitType.GetEnumValue() == HeaterType.None))
                            {
                                available = false;
                            }
                            if (this.Flow.APCType.GetEnumValue() == FlowUnitType.None)
                            {
                                available = false;
                            }
                        }
                        break;

                    default:
                        {
                            if (this.Flow.APCType.GetEnumValue() == FlowUnitType.None)
                            {
                            available = false;
                        }
                        }
                        break;
                }
            }

            SetAvailable(available);


            // When the module is unavailable it returns here, so the sub-items keep whatever
            // availability they had before and Flow is not rebuilt.
            if (available == false)
            {
                return;
            }


            // Heater and PreHeater update their own metadata first, and PreHeater's availability
            // is then overridden just below.
            this.Heater.UpdateMetaData();
            this.PreHeater.UpdateMetaData();

            // The pre-heater becomes available when its type is TCD_PACKED_WITH_PRE, or when the
            // detector is TCD_S with any pre-heater type other than None. In every other case it
            // is set unavailable.
            bool isPreHeterReadonly = false;
            HeaterType heaterType = this.PreHeater.UnitType.GetEnumValue();
            if (heaterType == HeaterType.TCD_PACKED_WITH_PRE)
            {
                isPreHeterReadonly = true;
            }
            else if (this.UnitType.GetEnumValue() == Det_ID.TCD_S)
            {
                if (heaterType != HeaterType.None)
                {
                    isPreHeterReadonly = true;
                }
            }
            this.PreHeater.SetAvailable(isPreHeterReadonly);

            // pre amplifier
            this.Preamprifier.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.TCD_L);
            // input range
            this.InputRange.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.AD_V);

            //--CH検出器.
            this.Mode.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.DFID);

            // frequency
            this.ECDFrequency.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.ECD);

            // interference filter
            this.FPDFilter.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.FPD);


            // Flow takes its detType only in its constructor, so it is rebuilt for the current
            // type. Its value is saved first and written back afterwards; without this, the new
            // object would start from its defaults and lose the APC and gas settings.
            var gasFlowValue = this.Flow.GetValue();

            // DFID gets its own title for the main flow, matching FlowR's separate title.
            var title = this.UnitType.GetEnumValue() == Det_ID.DFID ?
                                ConfigResource.DetFlowCtrl_L : ConfigResource.DetFlowCtrl;

            this.Flow = new DetFlowCtrl(creator.Create(() => this.Flow),
                                        displayName: title,
                                        available: (this.UnitType.GetEnumValue() != Det_ID.None),
                                        isReadonly: this.IsReadonly(),
                                        detType: this.UnitType.GetEnumValue());

            // Restores the saved flow value into the rebuilt object.
            this.Flow.Update(gasFlowValue);


            //--CH検出器.
            this.FlowR.SetAvailable(this.UnitType.GetEnumValue() == Det_ID.DFID);


            // The flow items update their own metadata last, after their availability and the
            // rebuild of Flow are settled.
            this.Flow.UpdateMetaData();

            this.FlowR.UpdateMetaData();
        }


        /// <summary>
        /// A module counts as present only when both a port and a detector type are set.
        /// </summary>
        public bool IsAvailableModule()
        {
            return ((this.Port.GetEnumValue() != DetNo.None) &&
                    (this.UnitType.GetEnumValue() != Det_ID.None));
        }

        public ELineNo GetLineNo()
        {
            return LineNo.GetEnumValue();
        }

        /// <summary>
        /// In use means present and assigned to a line, that is, LineNo is not NotInLine.
        /// </summary>
        public bool IsUsing()
        {
            return IsAvailableModule() && (GetLineNo() != ELineNo.NotInLine);
        }

        /// <summary>
        /// Only FTD and BID modules that are in use need a ready check.
        /// </summary>
        public bool HasDetReadyCheck()
        {
            if ((this.IsUsing() == false))
            {
                return false;
            }

            var detID = this.UnitType.GetEnumValue();
            return (detID == Det_ID.FTD || detID == Det_ID.BID);
        }

        /// <summary>
        /// Copies the device-side detector configuration into the data items. The base rate goes
        /// through DetBaseRateConverter, while CreateNCBMData writes the enum back cast to float.
        /// </summary>
        internal void UpdateBy(GCZDetectorConfig ncbmDetConfig)
        {
            this.Name.UpdateByStringValue(ncbmDetConfig.Name);
            this.UnitType.UpdateByEnum(ncbmDetConfig.DetType);
            this.Port.UpdateByEnum(ncbmDetConfig.Port);
            this.UsePowerController.UpdateByBoolValue(ncbmDetConfig.UsePowerControl);

            var detBaseRateConverter = new DetBaseRateConverter();
            this.BasePeriod.UpdateByEnum(detBaseRateConverter.ToBasePeriodEnum(ncbmDetConfig.BaseRate));
            this.Heater.UnitType.UpdateByEnum(ncbmDetConfig.HeaterUnitType);
            this.Heater.Port.UpdateByEnum(ncbmDetConfig.HeaterPort);
            // The float goes through decimal before becoming double, so a value such as 0.1f
            // arrives as 0.1 rather than 0.100000001490116.
            this.Heater.MaxTemp.UpdateByDoubleValue(Convert.ToDouble((decimal)ncbmDetConfig.HeaterMaxTemp));

            this.PreHeater.Name.UpdateByStringValue(ncbmDetConfig.PreheaterName);
            this.PreHeater.UnitType.UpdateByEnum(ncbmDetConfig.PreheaterUnitType);
            this.PreHeater.Port.UpdateByEnum(ncbmDetConfig.PreheaterPort);
            this.PreHeater.MaxTemp.UpdateByDoubleValue(Convert.ToDouble((decimal)ncbmDetConfig.PreheaterMaxTemp));

            this.FilterTimeConst.UpdateByEnum(ncbmDetConfig.FilterTimeConst);
            this.Preamprifier.UpdateByEnum(ncbmDetConfig.Preamprifier);
            this.InputRange.UpdateByEnum(ncbmDetConfig.InputRange);

            this.Flow.APCType.UpdateByEnum(ncbmDetConfig.DetAPCType);
            this.Flow.APCPort.UpdateByEnum(ncbmDetConfig.DetAPCPort);
            this.Flow.APCSlot.UpdateByEnum(ncbmDetConfig.DetAPCSlot);
            this.Flow.GasType.UpdateByEnum(ncbmDetConfig.MakeupGasType);
            this.Flow.RefGasType.UpdateByEnum(ncbmDetConfig.RefGasType);

            this.Mode.UpdateByEnum(ncbmDetConfig.Mode);

            // FlowR is filled only when a second APC port is given. It shares DetAPCType and
            // DetAPCSlot with the main flow; otherwise FlowR keeps its previous values.
            if (ncbmDetConfig.DetAPCPortR != DetAPCNo.None)
            {
                this.FlowR.APCType.UpdateByEnum(ncbmDetConfig.DetAPCType);
                this.FlowR.APCPort.UpdateByEnum(ncbmDetConfig.DetAPCPortR);
                this.FlowR.APCSlot.UpdateByEnum(ncbmDetConfig.DetAPCSlot);
                this.FlowR.GasType.UpdateByEnum(ncbmDetConfig.MakeupGasTypeR);
            }

            this.ECDFrequency.UpdateByIntValue(Convert.ToInt32(ncbmDetConfig.ECDFrequency));
            this.FPDFilter.UpdateByEnum(ncbmDetConfig.InterferenceFilter);
            // The read-only items created in InitializeInternalData are updated here, even though
            // users cannot edit them.
            this.ExistPowerController.UpdateByBoolValue(ncbmDetConfig.ExistPowerControl);
            this.HePurifier.UpdateByEnum(ncbmDetConfig.HePurifier);
            this.Position.UpdateByIntValue(ncbmDetConfig.Position);
        }


        /// <summary>
        /// True for FID, TCD_S, TCD_L and FTD, and only when the main flow has an APC type.
        /// </summary>
        public bool HasMakeupGas()
        {
            var targetList = new List<Det_ID> { Det_ID.FID, Det_ID.TCD_S, Det_ID.TCD_L, Det_ID.FTD };
            var result = targetList.Contains(this.UnitType.GetEnumValue()) && this.Flow.APCType.GetEnumValue() != FlowUnitType.None;
            return result;
        }

        /// <summary>
        /// True for FID, FPD and FTD when either the main flow or FlowR has an APC type, so a DFID
        /// never qualifies.
        /// </summary>
        public bool HasH2()
        {
            var targetList = new List<Det_ID>()
            {
                Det_ID.FID,
                Det_ID.FPD,
                Det_ID.FTD,
            };

            bool result = targetList.Contains(this.UnitType.GetEnumValue());
            return result && (this.Flow.APCType.GetEnumValue() != FlowUnitType.None || this.FlowR.APCType.GetEnumValue() != FlowUnitType.None);
        }

        /// <summary>
        /// Uses exactly the same condition as HasH2.
        /// </summary>
        public bool HasAir()
        {
            return HasH2();
        }

        /// <summary>
        /// True only for TCD_L whose main flow APC type is DAPC_TCD.
        /// </summary>
        public bool HasRefGas()
        {
            return (this.UnitType.GetEnumValue() == Det_ID.TCD_L && this.Flow.APCType.GetEnumValue() == FlowUnitType.DAPC_TCD);
        }

        public bool HasECDGas()
        {
            return (this.UnitType.GetEnumValue() == Det_ID.ECD) || (this.UnitType.GetEnumValue() == Det_ID.ECD_EX);
        }

        public bool HasDischargeGas()
        {
            return (this.UnitType.GetEnumValue() == Det_ID.BID);
        }

        /// <summary>
        /// True for FTD, ECD, ECD_EX, TCD_L and TCD_S.
        /// </summary>
        public bool HasCurrentController()
        {
            var id = this.UnitType.GetEnumValue();
            return id == Det_ID.FTD ||
                   id == Det_ID.ECD ||
                   id == Det_ID.ECD_EX ||
                   id == Det_ID.TCD_L ||
                   id == Det_ID.TCD_S;
        }

        /// <summary>
        /// Delegates to the pre-heater's own check of its port and type.
        /// </summary>
        public bool HasPreHeater()
        {
            return this.PreHeater.IsAvailableModule();
        }

        public bool HasCurrentPolarity()
        {
            var id = this.UnitType.GetEnumValue();
            return id == Det_ID.TCD_L ||
                   id == Det_ID.TCD_S;
        }

        /// <summary>
        /// Upper temperature limit by detector type: ECD and ECD_EX give 400.0 with the High
        /// setting, otherwise 350.0; FID, FTD, FPD, AD_I and AD_V give 450.0; TCD_S, TCD_L and DFID
        /// give 400.0; BID and every other type, including None, give 350.0.
        /// </summary>
        public double GetMethodMaxTemp()
        {
            Det_ID detID = this.UnitType.GetEnumValue();

            // --- ECD
            if ((detID == Det_ID.ECD) || (detID == Det_ID.ECD_EX))
            {
                if (this._ecdMaxTemp.GetEnumValue() == ECDMaxTempSetting.High)
                {
                    return 400.0;
                }
                return 350.0;
            }

            switch (detID)
            {
                case Det_ID.FID:
                case Det_ID.FTD:
                case Det_ID.FPD:
                case Det_ID.AD_I:
                case Det_ID.AD_V:
                    return 450.0;
            }

            if ((detID == Det_ID.TCD_S) ||
                (detID == Det_ID.TCD_L))
            {
                return 400.0;
            }
            // --- HALL
            if (detID == Det_ID.BID)
            {
                return 350.0;
            }

            if (detID == Det_ID.DFID)
            {
                return 400.0;
            }

            return 350.0;
        }

        /// <summary>
        /// With no APC type the result is 1200.0 for any detector. With an APC type: FID, FTD,
        /// TCD_L and BID give 100.0, TCD_S gives 20.0, and any other type gives 1200.0.
        /// </summary>
        public double GetMakeupFlowMaxValue()
        {
            Det_ID detID = this.UnitType.GetEnumValue();
            CarGasType gasID = this.Flow.GasType.GetEnumValue();
            FlowUnitType flowID = this.Flow.APCType.GetEnumValue();
            if (flowID == FlowUnitType.None)
            {
                return 1200.0;
            }
            if ((detID == Det_ID.FID) ||
                (detID == Det_ID.FTD))
            {
                return 100.0;
            }
            if (detID == Det_ID.TCD_S)
            {
                return 20.0;
            }
            if (detID == Det_ID.TCD_L)
            {
                return 100.0;
            }
            if (detID == Det_ID.BID)
            {
                return 100.0;
            }
            return 1200.0;
        }

        /// <summary>
        /// With no APC type the result is 0.0. Otherwise: FID 24.0, FTD 27.5, TCD_S 8.0, TCD_L
        /// 30.0, and any other type 0.0.
        /// </summary>
        public double GetMakeupFlowDefaultValue()
        {
            FlowUnitType flowID = this.Flow.APCType.GetEnumValue();
            if (flowID == FlowUnitType.None)
            {
                return 0.0;
            }

            Det_ID detID = this.UnitType.GetEnumValue();

            switch (detID)
            {
                case Det_ID.FID:
                    return 24.0;

                case Det_ID.FTD:
                    return 27.5;

                case Det_ID.TCD_S:
                    return 8.0;

                case Det_ID.TCD_L:
                    return 30.0;

                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// With no APC type the result is 100.0. Otherwise: FID 100.0, FTD 30.0, FPD 250.0, and any
        /// other type 100.0.
        /// </summary>
        public double GetH2FlowMaxValue()
        {
            FlowUnitType flowID = this.Flow.APCType.GetEnumValue();
            if (flowID == FlowUnitType.None)
            {
                return 100.0;
            }

            Det_ID detID = this.UnitType.GetEnumValue();

            switch (detID)
            {
                case Det_ID.FID:
                    return 100.0;

                case Det_ID.FTD:
                    return 30.0;

                case Det_ID.FPD:
                    return 250.0;

                default:
                    return 100.0;
            }
        }


        /// <summary>
        /// With no APC type the result is 0.0. Otherwise FID gives 32.0 and FTD gives 1.5, and FPD
        /// depends on its filter; for example, an FPD with filter P gives 40.0. Any other type
        /// gives 0.0.
        /// </summary>
        public double GetMethodH2FlowDefaultValue(FlowUnitType injflowUnitType)
        {
            FlowUnitType flowID = this.Flow.APCType.GetEnumValue();
            if (flowID == FlowUnitType.None)
            {
                return 0.0;
            }

            Det_ID detID = this.UnitType.GetEnumValue();

            if (detID == Det_ID.FID)
            {
                return 32.0;
            }
            else if (detID == Det_ID.FTD)
            {
                return 1.5;
            }
            else if (detID == Det_ID.FPD)
            {
                return this.GetFPDH2FlowDefaultValue();
            }

            return 0.0;
        }

        /// <summary>
        /// Maps the FPD interference filter to its H2 default: Sn 62.5, P 40.0, S 75.0, and any
        /// other filter 0.0.
        /// </summary>
        private double GetFPDH2FlowDefaultValue()
        {
            InterferenceFilter filterType = this.FPDFilter.GetEnumValue();

            double result = 0.0;

            switch (filterType)
            {
                case InterferenceFilter.Sn:
                    result = 62.5;
                    break;

                case InterferenceFilter.P:
                    result = 40.0;
                    break;

                case InterferenceFilter.S:
                    result = 75.0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Unlike the other limit methods, this ignores the APC type: FID, FTD and FPD give 1000.0,
        /// and every other type gives 1200.0.
        /// </summary>
        public double GetAirFlowMaxValue()
        {
            Det_ID detID = this.UnitType.GetEnumValue();

            switch (detID)
            {
                case Det_ID.FID:
                case Det_ID.FTD:
                case Det_ID.FPD:
                    return 1000.0;
            }
            return 1200.0;
        }

        /// <summary>
        /// With no APC type the result is 0.0. Otherwise FID gives 200.0, FTD gives 145.0, FPD
        /// depends on its filter, and any other type gives 0.0.
        /// </summary>
        public double GetAirFlowDefaultValue(FlowUnitType injflowUnitType)
        {
            FlowUnitType flowID = this.Flow.APCType.GetEnumValue();
            if (flowID == FlowUnitType.None)
            {
                return 0.0;
            }

            Det_ID detID = this.UnitType.GetEnumValue();

            if (detID == Det_ID.FID)
            {
                return 200.0;
            }
            else if (detID == Det_ID.FTD)
            {
                return 145.0;
            }
            else if (detID == Det_ID.FPD)
            {
                return this.GetFPDAirFlowDefaultValue();
            }

            return 0.0;
        }

        /// <summary>
        /// Maps the FPD interference filter to its air default: Sn 90.0, P 60.0, S 65.0, and any
        /// other filter 0.0.
        /// </summary>
        private double GetFPDAirFlowDefaultValue()
        {
            InterferenceFilter filterType = this.FPDFilter.GetEnumValue();

            double result = 0.0;

            switch (filterType)
            {
                case InterferenceFilter.Sn:
                    result = 90.0;
                    break;

                case InterferenceFilter.P:
                    result = 60.0;
                    break;

                case InterferenceFilter.S:
                    result = 65.0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Requires a present pre-heater, a TCD_L detector and a pre-heater of type
        /// TCD_PACKED_WITH_PRE.
        /// </summary>
        public bool CanSetMethodTempPre()
        {
            return HasPreHeater() && ((this.UnitType.GetEnumValue() == Det_ID.TCD_L) && this.PreHeater.UnitType.GetEnumValue() == HeaterType.TCD_PACKED_WITH_PRE);
        }

        /// <summary>
        /// The factory is keyed on the type at the time of the call, so a later change to UnitType
        /// needs a new factory.
        /// </summary>
        public DetMethodCurrentFactory GetDetMethodCurrentFactory()
        {
            return new DetMethodCurrentFactory(UnitType.GetEnumValue());
        }

        /// <summary>
        /// Passes the module name both as the display name and as the last name argument, with the
        /// µV unit string. The trace ID combines port, line and the "Signal{n}" text.
        /// </summary>
        public GCZChromTraceInfo CreateChromTraceInfo(int signalIndex, bool isDual)
        {
            var unitStrings = new UnitStrings();
            var name = Name.GetStringValue();
            var id = new GCZChromTraceID(Port.GetEnumValue(), LineNo.GetEnumValue(), string.Format(SIGNAL_INDEX_FORMAT, signalIndex));
            var ctInfo = new GCZChromTraceInfo(signalIndex, isDual, name, unitStrings.Get(UnitStrings.Eid.Unit_uV), name, id);
            return ctInfo;
        }

        /// <summary>
        /// Reverse of UpdateBy. Of FlowR, only its gas type is written, as MakeupGasTypeR. The
        /// temperatures become float, and Position is narrowed to a 16-bit value, which its range
        /// of 0 to 9 always fits.
        /// </summary>
        public GCZDetectorConfig CreateNCBMData()
        {
            return new GCZDetectorConfig
            {
                Name = Name.GetStringValue(),
                DetType = UnitType.GetEnumValue(),
                Port = Port.GetEnumValue(),
                BaseRate = (float)BasePeriod.GetEnumValue(),
                DetAPCPort = Flow.APCPort.GetEnumValue(),
                DetAPCSlot = Flow.APCSlot.GetEnumValue(),
                DetAPCType = Flow.APCType.GetEnumValue(),
                MakeupGasType = Flow.GasType.GetEnumValue(),
                RefGasType = Flow.RefGasType.GetEnumValue(),
                MakeupGasTypeR = FlowR.GasType.GetEnumValue(),
                ECDFrequency = ECDFrequency.GetIntValue(),
                ExistPowerControl = ExistPowerController.GetBoolValue(),
                FilterTimeConst = FilterTimeConst.GetEnumValue(),
                HeaterPort = Heater.Port.GetEnumValue(),
                HeaterMaxTemp = Convert.ToSingle(Heater.MaxTemp.GetDoubleValue()),
                HeaterUnitType = Heater.UnitType.GetEnumValue(),
                HePurifier = HePurifier.GetEnumValue(),
                InputRange = InputRange.GetEnumValue(),
                InterferenceFilter = FPDFilter.GetEnumValue(),
                Mode = Mode.GetEnumValue(),
                Position = Convert.ToInt16(Position.GetIntValue()),
                Preamprifier = Preamprifier.GetEnumValue(),
                PreheaterName = PreHeater.Name.GetStringValue(),
                PreheaterPort = PreHeater.Port.GetEnumValue(),
                PreheaterMaxTemp = Convert.ToSingle(PreHeater.MaxTemp.GetDoubleValue()),
                PreheaterUnitType = PreHeater.UnitType.GetEnumValue(),
                UsePowerControl = UsePowerController.GetBoolValue()
            };
        }

        /// <summary>
        /// Reports the module as "Det" with a single "ModuleList" attribute holding the module
        /// name.
        /// </summary>
        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            var attribute = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("ModuleList", Name.GetStringValue())
            };
            var moduleInfo = new ExtSysCheckReportModuleInfo("Det", attribute);

            return moduleInfo;
        }
    }
}
