/*
 * Describes one heater unit: name, position, purpose, unit type, port, maximum temperature and use
 * flag. The constructor stores the port, creates Position and Purpose, and then creates the
 * remaining entries. MaxTemp gets its upper limit at that point, from the initial port and unit
 * type. UpdateBy copies values in from a GCZHeaterConfig, and CreateNCBMData builds one from the
 * current values. UpdateMetaData recalculates availability from unit type and purpose. It then
 * sets each entry's visibility, which depends only on Purpose being AddHeater.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using System.Collections.Generic;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.Unit;
using Calvetix.GCUCKeyValue;

namespace Calvetix.GCDriver.GC2030Config
{
    public class HeaterModuleConfig : StructDataBase<HeaterModuleConfig>, IModuleConfig, IMetaDataVisible
    {
        public AsciiStringDataVisible Name { get; private set; }
        public IntDataVisible Position { get; private set; }
        public EnumDataSimpleVisible<HeaterUseType> Purpose { get; private set; }
        public EnumDataSimpleVisible<HeaterType> UnitType { get; private set; }
        public EnumDataSimpleVisible<HeaterPort> Port { get; private set; }
        public MaxHeaterTemp MaxTemp { get; private set; }
        public BoolDataVisible Use { get; private set; }

        /// <summary>
        /// Used by the enum entries that Initialize creates; InitializeInternalData creates its own
        /// provider.
        /// </summary>
        private GCZEnumResourceProvider _resourceProvider = new GCZEnumResourceProvider();

        /// <summary>
        /// Kept so that CreateChanged can rebuild the object with the same default port.
        /// </summary>
        private HeaterPort _heaterPort;

        public HeaterModuleConfig(string id, string displayName, bool available, bool isReadonly, HeaterPort heaterPort)
            : base(id, displayName, available, isReadonly)
        {
            _heaterPort = heaterPort;
            InitializeInternalData();
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), IsReadonly(), _heaterPort);
        }

        private void Initialize()
        {
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());

            var unitStrings = new UnitStrings();

            // Unlike Name, MaxTemp and Use, these two pass true where the others pass
            // IsReadonly(), so the read-only setting has no effect on them here.
            UnitType = new EnumDataSimpleVisible<HeaterType>(idCreator.Create(() => this.UnitType), ConfigResource.HeaterUnitType, _resourceProvider, true, true);
            Port = new EnumDataSimpleVisible<HeaterPort>(idCreator.Create(() => this.Port), ConfigResource.HeaterPortNo, _heaterPort, _resourceProvider, true, true);
            Name = new AsciiStringDataVisible(idCreator.Create(() => this.Name), ConfigResource.UnitName, 1, 7, " ", true, this.IsReadonly());
            // Reads Port and UnitType, so it must run after both are created. The limit is fixed
            // once, from the constructor's port and UnitType's initial value; a later UpdateBy
            // does not change it.
            var maxHeaterValue = GetHeaterMaxValue();
            MaxTemp = new MaxHeaterTemp(idCreator.Create(() => this.MaxTemp), ConfigResource.HeaterUnitMaxTemp, 420, unitStrings.Get(UnitStrings.Eid.Unit_Celsius), 10, maxHeaterValue, 0.1, true, this.IsReadonly());
            Use = new BoolDataVisible(idCreator.Create(() => this.Use), ConfigResource.HeaterUsing, false, true, this.IsReadonly());
        }

        internal void UpdateMetaData()
        {
            HeaterType unitType = UnitType.GetEnumValue();
            // Without AddHeater, any unit type except None counts as available.
            bool isAvailable = unitType != HeaterType.None;
            // Available unit type and used for cooling fan is same.
            if (Purpose.GetEnumValue() == HeaterUseType.AddHeater)
            {
                // With AddHeater, only these six types are available. For example, FID with
                // AddHeater gives unavailable, while FID with any other purpose gives available.
                switch (unitType)
                {
                    case HeaterType.VLV:
                    case HeaterType.MS_A:
                    case HeaterType.MS_B:
                    case HeaterType.PandT:
                    case HeaterType.StltOVN:
                    case HeaterType.Methanizer:
                        isAvailable = true;
                        break;
                    default:
                        isAvailable = false;
                        break;
                }
            }
            SetAvailable(isAvailable);
            // Visibility follows IsVisible, which checks Purpose alone, not the availability set
            // just above.
            Name.UpdateVisible(IsVisible());
            Position.UpdateVisible(IsVisible());
            Purpose.UpdateVisible(IsVisible());
            UnitType.UpdateVisible(IsVisible());
            Port.UpdateVisible(IsVisible());
            MaxTemp.UpdateVisible(IsVisible());
            Use.UpdateVisible(IsVisible());
        }

        private double GetHeaterMaxValue()
        {
            var port = Port.GetEnumValue();
            // Examples: SatelliteOven gives 420. DET1 or DET2 with FID or FTD gives 520. DET1 with
            // any other unit type, or any other port, falls through to 470.
            if (port == HeaterPort.SatelliteOven)
            {
                return 420;
            }
            else if ((port == HeaterPort.DET1) || (port == HeaterPort.DET2))
            {
                var unitType = UnitType.GetEnumValue();
                if ((unitType == HeaterType.FID) ||
                    (unitType == HeaterType.FTD))
                {
                    return 520;
                }
            }
            return 470;
        }

        private void InitializeInternalData()
        {
            EntryIDCreator idCreator = new EntryIDCreator(this.GetID());
            GCZEnumResourceProvider resourceProvider = new GCZEnumResourceProvider();
            // Position and Purpose pass true where the other entries pass IsReadonly(), so the
            // read-only setting has no effect on them here.
            Position = new IntDataVisible(idCreator.Create(() => this.Position), "Position", 0,
                string.Empty, 0, 9, 1, true, true);
            Purpose = new EnumDataSimpleVisible<HeaterUseType>(idCreator.Create(() => this.Purpose), "Purpose", resourceProvider, true, true);
        }

        public bool IsUsing()
        {
            // An unavailable heater reports not in use even when Use is true.
            if (IsAvailable())
            {
                return Use.GetBoolValue();
            }
            return false;
        }

        public bool IsAvailableModule()
        {
            // Independent of SetAvailable: only unit type and port are checked, so an unavailable
            // heater can still count as an available module.
            if (UnitType.GetEnumValue() == HeaterType.None ||
                Port.GetEnumValue() == HeaterPort.None)
            {
                return false;
            }
            return true;
        }

        internal void UpdateBy(GCZHeaterConfig heaterConfig)
        {
            this.Name.UpdateByStringValue(heaterConfig.Name);
            this.UnitType.UpdateByEnum(heaterConfig.UnitType);
            this.Port.UpdateByEnum(heaterConfig.Port);
            // The float is converted through decimal, which keeps at most seven significant
            // digits. For example, 420.1f becomes 420.1 rather than 420.100006103515625.
            this.MaxTemp.UpdateByDoubleValue((double)(decimal)heaterConfig.MaxTemp);
            // Position travels as a short in GCZHeaterConfig (see CreateNCBMData) and as an int
            // here.
            this.Position.UpdateByIntValue((int)heaterConfig.Position);
            this.Purpose.UpdateByEnum(heaterConfig.ForUse);
        }

        public GCZHeaterConfig CreateNCBMData()
        {
            GCZHeaterConfig heaterConfig = new GCZHeaterConfig();
            heaterConfig.UnitType = UnitType.GetEnumValue();
            heaterConfig.Port = Port.GetEnumValue();
            heaterConfig.Name = Name.GetStringValue();
            // Goes through decimal in the reverse direction of UpdateBy, so round trips keep the
            // same short decimal values.
            heaterConfig.MaxTemp = (float)(decimal)MaxTemp.GetDoubleValue();
            heaterConfig.Position = (short)Position.GetIntValue();
            heaterConfig.ForUse = Purpose.GetEnumValue();
            return heaterConfig;
        }

        public bool IsVisible()
        {
            // Drives UpdateMetaData's visibility for every entry.
            return Purpose.GetEnumValue() == HeaterUseType.AddHeater;
        }

        #region SystemCheckFileReporter

        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            // The report has module type "Heater" and a single detail, keyed "ModuleList", that
            // holds the heater name.
            var detailList = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("ModuleList", Name.GetStringValue())
            };
            var reportModuleInfo = new ExtSysCheckReportModuleInfo("Heater", detailList);
            return reportModuleInfo;
        }

        #endregion
    }
}
