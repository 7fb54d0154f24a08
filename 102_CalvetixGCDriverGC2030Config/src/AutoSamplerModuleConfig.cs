/*
 * Holds the settings of an autosampler module (device, sampler, vial, syringe, rack, line number
 * and option flags) as metadata entries and converts them to and from a GCZAutoInjectorConfig
 * record. From the current syringe size, AOC model, rack, vial type and sampler flags it derives
 * the allowed injection volume range and vial position range. These ranges are returned as
 * GCVolumeInfo and GCVialInfo, or copied into a GC2030VialVolumeData. UpdateBy loads a record, and
 * UpdateMetaData then refreshes availability from the AOC type. Availability also comes from the
 * device infos and from an optional setting that controls the barcode entry. CreateNCBMData and
 * CreateModuleInfo export the state for the controller record and for the system check report.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCAutoInjectorDomain;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System.Collections.Generic;
using UnitStrings = Calvetix.GCDriver.Unit.UnitStrings;

namespace Calvetix.GCDriver.GC2030Config
{
    public class AutoSamplerModuleConfig : StructDataBase<AutoSamplerModuleConfig>, ILineModuleConfig, IModuleConfig
    {
        /// <summary>
        /// Used as both id and display name of the volume data that GetVolumeInfo builds.
        /// </summary>
        public static readonly string VOLUME_INFO_DATA_ID = "Capacity";
        /// <summary>
        /// Used as both id and display name of the vial position data that GetVialInfo builds.
        /// </summary>
        public static readonly string VIAL_INFO_DATA_ID = "Position";

        /// <summary>
        /// Default for UseAOC20s. It is also passed back by CreateChanged.
        /// </summary>
        private bool _defaultUseValue;
        /// <summary>
        /// Id of the data that LineNo uses as its condition. It is passed back by CreateChanged.
        /// </summary>
        private string _maxNumberOflinesID = string.Empty;
        private GCZEnumResourceProvider _resourceProvider = new GCZEnumResourceProvider();

        public LineNoData LineNo { get; private set; }
        public DeviceInformation<EAOCType> AOCInfo { get; private set; }
        public EnumDataSimple<AOCVialType> VialCapacity { get; private set; }
        public EnumDataSimple<AOCSyringeSize> SyringeCapacity { get; private set; }
        public EnumDataSimple<AOCTurretType> RackType { get; private set; }
        public DeviceInformation<EAOCSamplerType> SamplerInfo { get; private set; }
        public BoolData UseBarcode { get; private set; }
        public BoolData UseAOC20s { get; private set; }

        public AutoSamplerModuleConfig(
            string id,
            string displayName,
            bool available,
            bool isReadonly,
            string maxNumberOflinesID,
            bool defaultUseValue)
            : base(id, displayName, available, isReadonly)
        {
            _maxNumberOflinesID = maxNumberOflinesID;
            _defaultUseValue = defaultUseValue;
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Lists the constructor arguments in constructor order, so this array must follow any
            // change to that signature.
            return CreateChangedWithParams(value, new object[]{GetID(), GetDisplayName(), this.IsAvailable(),
                this.IsReadonly(), _maxNumberOflinesID, _defaultUseValue} );
        }

        private void Initialize()
        {
            var idCreator = new EntryIDCreator(this.GetID());
            // The optional settings are read once here, only to decide whether UseBarcode starts
            // out available.
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();

            // LineNo is linked to the entry whose id was given at construction through
            // conditionDataID.
            LineNo = new LineNoData(
                id: idCreator.Create(() => LineNo),
                displayName: ConfigResource.LineNo,
                resourceProvider: _resourceProvider,
                isAvailable: true,
                isReadonly: this.IsReadonly(),
                conditionDataID: _maxNumberOflinesID
            );

            AOCInfo = new DeviceInformation<EAOCType>(
                    id: idCreator.Create(() => AOCInfo),
                    isReadOnly: this.IsReadonly(),
                    nullDeviceType: EAOCType.None,
                    serialNoLength: 15
                );

            this.VialCapacity = new EnumDataSimple<AOCVialType>(
                    id: idCreator.Create(() => VialCapacity),
                    displayName: ConfigResource.VialCapacity,
                    resourceProvider: _resourceProvider,
                    available: true,
                    isReadonly: this.IsReadonly()
                );

            // Only these five sizes are allowed. Each one picks a branch in GetVolumeInfo, and
            // nL500 is the default.
            SyringeCapacity = new EnumDataSimple<AOCSyringeSize>(
                    id: idCreator.Create(() => SyringeCapacity),
                    displayName: ConfigResource.SyringeCapacity,
                    defaultValue: AOCSyringeSize.nL500,
                    range: new List<AOCSyringeSize>()
                    {
                        AOCSyringeSize.nL500,
                        AOCSyringeSize.uL5,
                        AOCSyringeSize.uL10,
                        AOCSyringeSize.uL50,
                        AOCSyringeSize.uL250
                    },
                    resourceProvider: _resourceProvider,
                    available: true,
                    isReadonly: this.IsReadonly()
                );

            this.RackType = new EnumDataSimple<AOCTurretType>(
                    id: idCreator.Create(() => RackType),
                    displayName: ConfigResource.RackType,
                    resourceProvider: _resourceProvider,
                    available: true,
                    isReadonly: this.IsReadonly()
                );

            SamplerInfo = new DeviceInformation<EAOCSamplerType>(
                    id: idCreator.Create(() => SamplerInfo),
                    isReadOnly: this.IsReadonly(),
                    nullDeviceType: EAOCSamplerType.NONE,
                    serialNoLength: 15
                );

            // UseBarcode is available only when the optional setting supports reading the sample
            // identifier. UpdateMetaData re-reads the same setting later.
            bool init_available_useBarcode = optionalSettings.SupportIUCControlReadSampleIdentifier;
            UseBarcode = new BoolData(
                    id: idCreator.Create(() => UseBarcode),
                    displayName: ConfigResource.UseBarcode,
                    defaultValue: false,
                    available: init_available_useBarcode,
                    isReadonly: this.IsReadonly(),
                    trueDisplayName: ConfigResource.BoolExecution_DisplayTrue,
                    falseDisplayName: ConfigResource.BoolExecution_DisplayFalse
                );

            this.UseAOC20s = new BoolData(
                    id: idCreator.Create(() => UseAOC20s),
                    displayName: ConfigResource.UseAOC20s,
                    defaultValue: _defaultUseValue,
                    available: true,
                    isReadonly: this.IsReadonly(),
                    trueDisplayName: ConfigResource.BoolExecution_DisplayTrue,
                    falseDisplayName: ConfigResource.BoolExecution_DisplayFalse
                );

            // Forces the AOC type to None after construction, so IsAvailableModule is false until
            // a real model is loaded.
            AOCInfo.UnitType.UpdateByEnum(EAOCType.None);
        }

        public bool IsAvailableModule()
        {
            // Needs a real AOC model and a line number other than NotInLine. Either one alone is
            // not enough.
            return (this.AOCInfo.UnitType.GetEnumValue() != EAOCType.None)
                    && (GetLineNo() != ELineNo.NotInLine);
        }

        public ELineNo GetLineNo()
        {
            return LineNo.GetEnumValue();
        }

        internal void UpdateBy(GCZAutoInjectorConfig gczAutoInjConfig)
        {
            ModelTypeConverter typeConverter = new ModelTypeConverter();
            // The record's unit id is mapped to an AOC model, and CreateNCBMData maps it back with
            // ToNCBMUnitID. LineNo is not part of the record, so it keeps its current value.
            EAOCType aocType = typeConverter.ToAOCModel(gczAutoInjConfig.AOCType.UnitID);
            AOCInfo.UpdateBy(aocType, gczAutoInjConfig.AOCType);

            this.VialCapacity.UpdateByEnum(gczAutoInjConfig.VialCapacity);
            this.SyringeCapacity.UpdateByEnum(gczAutoInjConfig.SyringeCapacity);
            this.RackType.UpdateByEnum(gczAutoInjConfig.RackType);

            EAOCSamplerType samplerType = typeConverter.ToAOCSampler(gczAutoInjConfig.SamplerType.UnitID);
            this.SamplerInfo.UpdateBy(samplerType, gczAutoInjConfig.SamplerType);
            // The record's UseSampler flag drives UseAOC20s, which affects GetMaxVialNo for AOC20d
            // models.
            this.UseAOC20s.UpdateByBoolValue(gczAutoInjConfig.UseSampler);
            this.UseBarcode.UpdateByBoolValue(gczAutoInjConfig.UseBarcode);
        }

        public GCVolumeInfo GetVolumeInfo()
        {
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
            // True only when the module is not in a line and the optional setting disables the
            // volume check in that case.
            bool isVisibleApi = ((this.LineNo.GetEnumValue() == ELineNo.NotInLine)
											  && optionalSettings.DisableVolumeCheckInNoAOC);
            AOCSyringeSize syringeSize = this.SyringeCapacity.GetEnumValue();

            UnitStrings unitStrings = new UnitStrings();
            // Each syringe size has a fixed range in µL. For example, nL500 gives 0.01 to 0.50 in
            // steps of 0.01, which is 50 selectable volumes with default 0.05. uL10 gives 0.1 to
            // 8.0 in steps of 0.1, with default 1.0.
            if (syringeSize == AOCSyringeSize.nL500)
            {
                DoubleData howMuchData = new DoubleData(
                        id: VOLUME_INFO_DATA_ID,
                        displayName: VOLUME_INFO_DATA_ID,
                        defaultValue: 0.05,
                        unit: unitStrings.Get(UnitStrings.Eid.Unit_uL),
                        min: 0.01,
                        max: 0.50,
                        increment: 0.01,
                        available: true,
                        isReadonly: true);

                return new GCVolumeInfo(howMuchData, isVisibleApi);
            }
            else if (syringeSize == AOCSyringeSize.uL5)
            {
                DoubleData howMuchData = new DoubleData(
                        id: VOLUME_INFO_DATA_ID,
                        displayName: VOLUME_INFO_DATA_ID,
                        defaultValue: 0.50,
                        unit: unitStrings.Get(UnitStrings.Eid.Unit_uL),
                        min: 0.1,
                        max: 4.0,
                        increment: 0.1,
                        available: true,
                        isReadonly: true);

                return new GCVolumeInfo(howMuchData, isVisibleApi);
            }
            else if (syringeSize == AOCSyringeSize.uL10)
            {
                DoubleData howMuchData = new DoubleData(
                        id: VOLUME_INFO_DATA_ID,
                        displayName: VOLUME_INFO_DATA_ID,
                        defaultValue: 1.0,
                        unit: unitStrings.Get(UnitStrings.Eid.Unit_uL),
                        min: 0.1,
                        max: 8.0,
                        increment: 0.1,
                        available: true,
                        isReadonly: true);

                return new GCVolumeInfo(howMuchData, isVisibleApi);
            }
            else if (syringeSize == AOCSyringeSize.uL50)
            {
                DoubleData howMuchData = new DoubleData(
                        id: VOLUME_INFO_DATA_ID,
                        displayName: VOLUME_INFO_DATA_ID,
                        defaultValue: 5.0,
                        unit: unitStrings.Get(UnitStrings.Eid.Unit_uL),
                        min: 0.5,
                        max: 40,
                        increment: 0.5,
                        available: true,
                        isReadonly: true);

                return new GCVolumeInfo(howMuchData, isVisibleApi);
            }

            {
                // Fallback for uL250 and any other size: 2.5 to 200 µL in steps of 2.5 (80
                // values), with default 25.0.
                DoubleData howMuchData = new DoubleData(
                        id: VOLUME_INFO_DATA_ID,
                        displayName: VOLUME_INFO_DATA_ID,
                        defaultValue: 25.0,
                        unit: unitStrings.Get(UnitStrings.Eid.Unit_uL),
                        min: 2.5,
                        max: 200,
                        increment: 2.5,
                        available: true,
                        isReadonly: true);

                return new GCVolumeInfo(howMuchData, isVisibleApi);
            }
        }

        public GCVialInfo GetVialInfo()
        {
            // Vial positions run from 1 to the model-dependent maximum, starting at 1.
            int maxVialNo = this.GetMaxVialNo();
            IntData vialNoData = new IntData(
                id: VIAL_INFO_DATA_ID,
                displayName: VIAL_INFO_DATA_ID,
                defaultValue: 1,
                unit: string.Empty,
                min: 1,
                max: maxVialNo,
                increment: 1,
                available: true,
                isReadonly: true);

            // Vial numbers are only marked visible when the module is not in a line.
            bool isVisible = (this.LineNo.GetEnumValue() == ELineNo.NotInLine);

            return new GCVialInfo(vialNoData, isVisible);
        }

        /// <summary>
        /// Same as the parameterless overload, but the caller supplies the maximum instead of
        /// GetMaxVialNo.
        /// </summary>
        public GCVialInfo GetVialInfo(int maxNo)
        {
            IntData vialNoData = new IntData(
                id: VIAL_INFO_DATA_ID,
                displayName: VIAL_INFO_DATA_ID,
                defaultValue: 1,
                unit: string.Empty,
                min: 1,
                max: maxNo,
                increment: 1,
                available: true,
                isReadonly: true);

            bool isVisible = (this.LineNo.GetEnumValue() == ELineNo.NotInLine);

            return new GCVialInfo(vialNoData, isVisible);
        }

        private int GetMaxVialNo()
        {
            EAOCType aocType = this.AOCInfo.UnitType.GetEnumValue();
            AOCTurretType turretType = this.RackType.GetEnumValue();
            AOCVialType vialType = this.VialCapacity.GetEnumValue();

            // AOC20i uses only the rack: 15 positions, or 6 with a Long turret.
            if (aocType == EAOCType.AOC20i)
            {
                if (turretType != AOCTurretType.Long)
                {
                    return 15;
                }
                else
                {
                    return 6;
                }
            }
            else if (aocType == EAOCType.AOC20is)
            {
                // AOC20is uses only the vial type: 96 positions for 4 ml vials, otherwise 150.
                if (vialType == AOCVialType.Vial4ml)
                {
                    return 96;
                }
                else
                {
                    return 150;
                }
            }
            else if (aocType == EAOCType.AOC20dMaster || aocType == EAOCType.AOC20dSlave)
            {
                // AOC20d models take the AOC20is limits only when UseAOC20s is on and the sampler
                // really is an AOC20s. Otherwise they take the AOC20i limits. For example, an
                // AOC20dSlave with both set and 4 ml vials gives 96.
                if (this.UseAOC20s.GetBoolValue()
                    && this.SamplerInfo.UnitType.GetEnumValue() == EAOCSamplerType.AOC20s)
                {
                    if (vialType == AOCVialType.Vial4ml)
                    {
                        return 96;
                    }
                    else
                    {
                        return 150;
                    }
                }
                else
                {
                    if (turretType != AOCTurretType.Long)
                    {
                        return 15;
                    }
                    else
                    {
                        return 6;
                    }
                }
            }
            
            // Any other model, including None, leaves exactly one vial position.
            return 1;
        }

        internal void UpdateMetaData()
        {
            // Availability depends only on the AOC type, so LineNo being NotInLine does not make
            // the module unavailable here.
            bool isAvailable = !(this.AOCInfo.UnitType.GetEnumValue() == EAOCType.None);
            this.SetAvailable(isAvailable);
            this.AOCInfo.UpdateMetaData();
            this.SamplerInfo.UpdateMetaData();

            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
            bool isAvailableUseBarcode = optionalSettings.SupportIUCControlReadSampleIdentifier;
            // Re-applies the optional setting, because UseBarcode availability is only otherwise
            // set at construction.
            this.UseBarcode.SetAvailable(isAvailableUseBarcode);
        }

        public GC2030VialVolumeData CreateVialVolumeData()
        {
            // Fills a fresh data object with the ranges computed from the current selections. The
            // vial range is the one from GetMaxVialNo, not a caller-supplied maximum.
            GC2030VialVolumeData vialVolumeData = new GC2030VialVolumeData(true);
            GCVolumeInfo volumeInfo = GetVolumeInfo();
            vialVolumeData.MaxVolume.UpdateByDoubleValue(volumeInfo.GetMax());
            vialVolumeData.MinVolume.UpdateByDoubleValue(volumeInfo.GetMin());
            vialVolumeData.DefaultVolume.UpdateByDoubleValue(volumeInfo.GetDefault());
            vialVolumeData.VolumeStep.UpdateByDoubleValue(volumeInfo.GetIncrement());

            GCVialInfo vialInfo = GetVialInfo();
            vialVolumeData.VialMin.UpdateByIntValue(vialInfo.GetMinNo());
            vialVolumeData.VialMax.UpdateByIntValue(vialInfo.GetMaxNo());
            vialVolumeData.VialDefault.UpdateByIntValue(vialInfo.GetDefaultNo());

            return vialVolumeData;
        }

        public GCZAutoInjectorConfig CreateNCBMData()
        {
            ModelTypeConverter converter = new ModelTypeConverter();

            GCZAutoInjectorConfig gczAutoInjConfig = new GCZAutoInjectorConfig();
            // The unit ids produced by the device info records are overwritten with the
            // converter's mapping of the selected enum values.
            gczAutoInjConfig.AOCType = this.AOCInfo.CreateNCBMData();
            gczAutoInjConfig.AOCType.UnitID = converter.ToNCBMUnitID(this.AOCInfo.UnitType.GetEnumValue());
            gczAutoInjConfig.SamplerType = this.SamplerInfo.CreateNCBMData();
            gczAutoInjConfig.SamplerType.UnitID = converter.ToNCBMUnitID(this.SamplerInfo.UnitType.GetEnumValue());


            gczAutoInjConfig.RackType = this.RackType.GetEnumValue();
            gczAutoInjConfig.SyringeCapacity = this.SyringeCapacity.GetEnumValue();
            gczAutoInjConfig.VialCapacity = this.VialCapacity.GetEnumValue();
            gczAutoInjConfig.UseSampler = this.UseAOC20s.GetBoolValue();
            gczAutoInjConfig.UseBarcode = this.UseBarcode.GetBoolValue();

            return gczAutoInjConfig;
        }

        public AOCNo GetAOCNo()
        {
            // Port 1 maps to AOC1 and port 2 maps to AOC2. Any other number, such as 0 or 3, gives
            // None.
            int portNo = this.AOCInfo.PortNo.GetIntValue();
            if (portNo == 1)
            {
                return AOCNo.AOC1;
            }
            else if (portNo == 2)
            {
                return AOCNo.AOC2;
            }

            return AOCNo.None;
        }

        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            var infos = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string,string>("Model", this.AOCInfo.UnitType.GetDisplayValue()),
                    new KeyValuePair<string,string>("SerialNo", ((StringData)(this.AOCInfo.SerialNumber)).GetStringValue()),
                    new KeyValuePair<string,string>("ROMVersion", this.AOCInfo.RomVersion.GetStringValue()),
                };
            // The report has three entries (model display name, serial number and ROM version)
            // under the "Aoc" category.
            return new ExtSysCheckReportModuleInfo("Aoc", infos);
        }
    }
}
