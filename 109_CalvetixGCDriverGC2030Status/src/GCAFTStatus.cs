using System;
using System.Linq;

using Calvetix.GCInfrastructureServices;

using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;

using Calvetix.TalleDex.DALTENIX; // DALTENIX.dll
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Status
{
    /// <summary>
    /// AFTユニット状態。
    /// </summary>
    public class GCAFTsStatus : StructDataBase<GCAFTsStatus>
    {
        public static readonly string DATA_ID = "AFTsStatus";

        public AFTStatus AFT1Status
        {
            get;
            private set;
        }
        public AFTStatus AFT2Status
        {
            get;
            private set;
        }

        /// <summary>
        /// Kept so that Initialize and CreateChanged reuse the same configuration object.
        /// </summary>
        private GCZConfigData _gczConfigData;

        public GCAFTsStatus(GCZConfigData gczConfigData)
            : base(DATA_ID, StatusResource.AFTsStatus, true, true) // 【HW情報対応】
        {
            this._gczConfigData = gczConfigData;

            // Initialize runs inside the constructor, so AFT1Status and AFT2Status are set before
            // any caller can reach them.
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value) // 【HW情報対応】
        {
            // The params array holds the constructor's single argument, so it must change with the
            // constructor signature.
            return base.CreateChangedWithParams(value, new object[] { _gczConfigData });
        }

        /// <summary>
        /// Initialize is public, and calling it again replaces both AFTStatus objects with new ones
        /// built from the same configuration.
        /// </summary>
        public void Initialize()
        {
            // The AFT config for a line may be null; the APC lookup is then skipped, and AFTStatus
            // receives a null config.
            AFTModuleConfig aftConfig1 = _gczConfigData.Modules.GCAFTs.GetAFTConfig(ELineNo.Line1);
            APCModuleConfig apcConfig1 = aftConfig1 == null ? null : _gczConfigData.Modules.GCAPCs.GetAPCConfig(aftConfig1.APCPort.GetEnumValue());
            if (apcConfig1 != null)
            {
                FlowUnitType unitType = apcConfig1.UnitType.GetEnumValue();
            }

            AFTModuleConfig aftConfig2 = _gczConfigData.Modules.GCAFTs.GetAFTConfig(ELineNo.Line2);
            APCModuleConfig apcConfig2 = aftConfig2 == null ? null : _gczConfigData.Modules.GCAPCs.GetAPCConfig(aftConfig2.APCPort.GetEnumValue());
            if (apcConfig2 != null)
            {
                FlowUnitType unitType = apcConfig2.UnitType.GetEnumValue();
            }

            var injConfig = _gczConfigData.Modules.GCInjs.GetInjConfig(ELineNo.Line1);
            var injConfigB = _gczConfigData.Modules.GCInjs.GetInjConfig(ELineNo.Line2);


            PropertyNameGetter nameGetter = new PropertyNameGetter();
            // Display names are the resource format with 1 or 2 inserted; both statuses share the
            // same pressure unit and CRG settings.
            this.AFT1Status = new AFTStatus(
                nameGetter.GetName(() => AFT1Status),
                string.Format(StatusResource.AFTStatus_Format, 1),
                aftConfig1,
                injConfig,
                _gczConfigData.GCGeneral.PressUnitMax,
                _gczConfigData.GCConfig.GCCRG);
            this.AFT2Status = new AFTStatus(
                nameGetter.GetName(() => AFT2Status),
                string.Format(StatusResource.AFTStatus_Format, 2),
                aftConfig2,
                injConfigB,
                _gczConfigData.GCGeneral.PressUnitMax,
                _gczConfigData.GCConfig.GCCRG);
        }
        /// <summary>
        /// 指定したLineNoのAFT情報を返す。
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public AFTStatus GetLineStatus(ELineNo lineNo)
        {
            // Returns the first member that is available and reports lineNo, or null when none
            // matches; an unavailable AFT is never returned even if its config names that line.
            return this.GetMembers<AFTStatus>()
                .FirstOrDefault(one => one.IsAvailable() && one.GetLineNo() == lineNo);
        }
        /// <summary>
        /// CBMObjZで値を更新する
        /// </summary>
        /// <param name="gczCtrl"></param>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            foreach (var item in this.OfType<AFTStatus>()) // 取得対象は接続しているものすべてとする
            {
                // Skipping unavailable items means AFTStatus.UpdateBy, which reads
                // _aftConfig.AFTNo, is reached only for items that passed IsAvailable.
                if (item.IsAvailable())
                {
                    item.UpdateBy(gczCtrl);
                }
            } // foreach
        }
    }

    /// <summary>
    /// AFTユニット状態。
    /// </summary>
    public class AFTStatus : StructDataBase<AFTStatus>, ILineModuleStatus
    {
        /// <summary>
        /// All four are stored for CreateChanged; _aftConfig and _gcUnit also feed Initialize and
        /// the getters.
        /// </summary>
        private AFTModuleConfig _aftConfig = null;
        private InjModuleConfig _injConfig = null;
        private GCPressureUnitMax _gcUnit = null;
        private GCCRG _crgConfig = null;

        public BoolData IsAPCOn
        {
            get;
            private set;
        }
        public PressureDoubleData Pressure
        {
            get;
            private set;
        }
        public PressureDoubleData PressureSet
        {
            get;
            private set;
        }
        public BoolData PressureReady
        {
            get;
            private set;
        }
        /// <summary>
        /// BackFlush時間。
        /// </summary>
        public DoubleData BackFlushTime
        {
            get;
            private set;
        }

        public AFTStatus(string id, string displayName, AFTModuleConfig aftConfig, InjModuleConfig injConfig, GCPressureUnitMax gcUnit, GCCRG crgConfig)
            : base(id, displayName, aftConfig != null && aftConfig.IsUsing(), true)
        {
            this._aftConfig = aftConfig;
            this._injConfig = injConfig;
            this._gcUnit = gcUnit;
            this._crgConfig = crgConfig;

            Initialize();
        }

        private void Initialize()
        {
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());
            UnitStrings units = new UnitStrings();
            // The min and max passed to every numeric item below are decimal's range as doubles,
            // about -7.92e28 to 7.92e28.
            double minGivenValue = Convert.ToDouble(decimal.MinValue);
            double maxGivenValue = Convert.ToDouble(decimal.MaxValue);

            // A null config maps to AFTType.None, which none of the format methods lists, so it
            // gets the APC label formats.
            AFTType aftType = this._aftConfig == null ? AFTType.None : this._aftConfig.UnitType.GetEnumValue();
            // Each label is the format chosen for the type with the AFT config name inserted; for
            // example, a Divider unit uses the Divider formats for all three labels, while
            // BackFlash and None both use the APC ones.
            string columnOutItemName = this.GetDisplayNameFromFormat(GetColumOutPressureDisplayNameFormat(aftType));
            string columnOutItemNameSet = this.GetDisplayNameFromFormat(GetColumOutPressureDisplayNameSetFormat(aftType));
            string columnOutItemNameReady = this.GetDisplayNameFromFormat(GetColumOutPressureDisplayNameReadyFormat(aftType));

            // The two metadata objects wrap the same unit setting and differ only in their flag:
            // Pressure gets the false one and PressureSet the true one.
            GCStatusPressureMetaData gcStatusPressureMetaData = new GCStatusPressureMetaData(this._gcUnit, false);
            GCStatusPressureMetaData gcStatusPressureMetaDataModeSp = new GCStatusPressureMetaData(this._gcUnit, true);
            // IsAvailable is tested before _aftConfig is read, and a unit on AUX_APC1 hides all
            // four pressure-related items.
            bool isVisible = this.IsAvailable() && this._aftConfig.APCPort.GetEnumValue() != FlowPort_General.AUX_APC1; // AS0002472740 Aポートに接続している場合は非表示。
            // The APC on/off label wraps the column-out label in a second format, so it also
            // changes with the unit type.
            this.IsAPCOn = new BoolData(
                idCreator.Create(() => IsAPCOn), 
                string.Format(StatusResource.AFTIsAPCOnFormat, columnOutItemName), 
                true, 
                isVisible,
                true);
            this.Pressure = new PressureDoubleData(
                idCreator.Create(() => Pressure), 
                columnOutItemName, 
                0, 
                units.Get(UnitStrings.Eid.Unit_KPa), 
                minGivenValue, 
                maxGivenValue, 
                0.1, 
                isVisible, 
                true,
                gcStatusPressureMetaData);
            this.PressureSet = new PressureDoubleData(
                idCreator.Create(() => PressureSet), 
                columnOutItemNameSet, 
                0, 
                units.Get(UnitStrings.Eid.Unit_KPa), 
                minGivenValue, 
                maxGivenValue, 
                0.1, 
                isVisible, 
                true,
                gcStatusPressureMetaDataModeSp);
            this.PressureReady = new BoolData(
                idCreator.Create(() => PressureReady), 
                columnOutItemNameReady, 
                false, 
                isVisible, 
                true);
            // BackFlushTime is visible only for an available BackFlash unit, regardless of the
            // port test used for the other four items.
            bool isVisibleBackFlushTime = this.IsAvailable() && this._aftConfig.UnitType.GetEnumValue() == AFTType.BackFlash;// AS0002472740 これは Aポートに接続している、Bポートでそんなことがありうるかは不明だが、BFコネクタA/Bかどうか見ている。
            this.BackFlushTime = new DoubleData(
                idCreator.Create(() => BackFlushTime), 
                this.GetDisplayNameFromFormat(StatusResource.AFTBackflushTimeFormat), 
                0, 
                units.Get(UnitStrings.Eid.Unit_min), 
                minGivenValue, 
                maxGivenValue, 
                0.01, 
                isVisibleBackFlushTime, 
                true);
        }

        /// <summary>
        /// Without a config no format is applied; otherwise the config name fills placeholder {0}.
        /// </summary>
        private string GetDisplayNameFromFormat(String resource)
        {
            if (this._aftConfig == null)
            {
                return String.Empty;
            }
            return string.Format(resource, this._aftConfig.Name.GetStringValue());
        }

        /// <summary>
        /// BackFlash and any unlisted type both fall back to the APC label formats. The Set
        /// and Ready variants below follow the same mapping and must be kept in step with this one.
        /// </summary>
        private String GetColumOutPressureDisplayNameFormat(AFTType aftType)
        {
            if (aftType == AFTType.BackFlash)
            {
                return StatusResource.AFTColumnOutAsAPCFormat;
            }
            if (aftType == AFTType.Divider)
            {
                // AS0002372296 で対応。
                return StatusResource.AFTColumnOutAsDividerFormat;
            }
            // Switch and HeartCut share one label.
            if (aftType == AFTType.Switch || aftType == AFTType.HeartCut)
            {
                // AS0002372296 で対応。
                return StatusResource.AFTColumnOutAsSwitchFormat;
            }
            return StatusResource.AFTColumnOutAsAPCFormat;
        }

        private String GetColumOutPressureDisplayNameSetFormat(AFTType aftType)
        {
            if (aftType == AFTType.BackFlash)
            {
                return StatusResource.AFTColumnOutAsAPCSetFormat;
            }
            if (aftType == AFTType.Divider)
            {
                return StatusResource.AFTColumnOutAsDividerSetFormat;
            }
            if (aftType == AFTType.Switch || aftType == AFTType.HeartCut)
            {
                return StatusResource.AFTColumnOutAsSwitchSetFormat;
            }
            return StatusResource.AFTColumnOutAsAPCSetFormat;
        }

        private String GetColumOutPressureDisplayNameReadyFormat(AFTType aftType)
        {
            if (aftType == AFTType.BackFlash)
            {
                return StatusResource.AFTColumnOutAsAPCReadyFormat;
            }
            if (aftType == AFTType.Divider)
            {
                return StatusResource.AFTColumnOutAsDividerReadyFormat;
            }
            if (aftType == AFTType.Switch || aftType == AFTType.HeartCut)
            {
                return StatusResource.AFTColumnOutAsSwitchReadyFormat;
            }
            return StatusResource.AFTColumnOutAsAPCReadyFormat;
        }

        public override IIDData CreateChanged(IValueAbstruct value) // 【HW情報対応】
        {
            // The array lists the constructor's arguments in parameter order: id, display name,
            // then the four configs. A change to the constructor signature needs the same change
            // here.
            return base.CreateChangedWithParams(value,
                new object[] { 
                    this.GetID(),
                    this.GetDisplayName(),
                    this._aftConfig,
                    this._injConfig,
                    this._gcUnit,
                    this._crgConfig
                }
            );
        }

        /// <summary>
        /// AFT のAモジュール or BモジュールのI/Fに対してのデータであるかを返す
        /// </summary>
        /// <returns></returns>
        public ELineNo GetLineNo()
        {
            // With no config the status reports no line, so GCAFTsStatus.GetLineStatus cannot
            // match it for Line1 or Line2.
            if (this._aftConfig == null)
            {
                return ELineNo.NotInLine;
            }
            return this._aftConfig.LineNo.GetEnumValue();
        }
        /// <summary>
        /// AFT の番号(AFT A~D)を返す
        /// </summary>
        /// <returns></returns>
        public AFTNo GetAFTNo()
        {
            // AFTNo.None is returned when there is no config to read the number from.
            if (this._aftConfig == null)
            {
                return AFTNo.None;
            }
            return this._aftConfig.AFTNo.GetEnumValue();
        }

        /// <summary>
        /// CBMObjZで値を更新する
        /// </summary>
        /// <param name="gczCtrl"></param>
        internal void UpdateBy(CBMObjZ gczCtrl)
        {
            // Raw device values pass through this converter before being stored as doubles.
            DoubleFloatConverter converter = new DoubleFloatConverter();

            // The device interface is looked up by this unit's AFT number. _aftConfig is read
            // without a null test, so callers first check IsAvailable, as GCAFTsStatus.UpdateBy
            // does.
            var dd = gczCtrl.GetIGCAFT(this._aftConfig.AFTNo.GetEnumValue());
            // No interface for that number leaves every item unchanged.
            if (dd == null)
            {
                return;
            }

            // Each item is updated only when it is available, so the other items keep the values
            // they had.
            if (this.IsAPCOn.IsAvailable())
            {
                this.IsAPCOn.UpdateByBoolValue(dd.IsAPCOnOff());
            }
            if (this.Pressure.IsAvailable())
            {
                // Pressure takes the monitored reading, while PressureSet takes the set value from
                // GetAPCPressure.
                this.Pressure.UpdateByDoubleValue(converter.ToDouble(dd.MonitAPCPressure()));
            }
            if (this.PressureSet.IsAvailable())
            {
                this.PressureSet.UpdateByDoubleValue(converter.ToDouble(dd.GetAPCPressure()));
            }
            if (this.PressureReady.IsAvailable())
            {
                this.PressureReady.UpdateByBoolValue(dd.IsAPCReady());
            }
            if (this.BackFlushTime.IsAvailable())
            {
                // The cast to the back-flush interface is reached only when BackFlushTime is
                // available.
                this.BackFlushTime.UpdateByDoubleValue(converter.ToDouble(((IGCZInstrumentAFT_BackFlush)dd).GetBackFlushTime()));
            }
        }
    }
}
