/*
 * Holds the configuration of one AFT unit as a set of typed data entries: line number, name,
 * position, unit type, APC port and restrictors. The constructor stores the line-count ID and the
 * position, builds the APC port entry in InitializeInternalData, and then builds the remaining
 * entries in Initialize. UpdateBy copies values in from a GCZAFTConfig, UpdateMetaData recomputes
 * availability from the unit type and port, and CreateNCBMData converts the entries back into a
 * GCZAFTConfig. CreateChanged rebuilds an instance from the same constructor arguments, and
 * CreateModuleInfo produces a one-entry report for the unit.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.GCDriver.GCDriverExtension;
using System;
using System.Linq.Expressions;
#pragma warning disable CS1591
namespace Calvetix.GCDriver.GC2030Config
{
    public class AFTModuleConfig : StructDataBase<AFTModuleConfig>, ILineModuleConfig
    {
        /// <summary>
        /// Position given to the constructor; it is the initial value of the AFTNo entry and is
        /// passed again by CreateChanged.
        /// </summary>
        private AFTNo _aftNo;
        /// <summary>
        /// Passed to LineNoData and kept so that CreateChanged can rebuild the object with the same
        /// value.
        /// </summary>
        private string _maxNumberOflinesID = string.Empty;
        /// <summary>
        /// Resource provider shared by the entries built in Initialize; InitializeInternalData
        /// creates its own provider instead.
        /// </summary>
        private GCZEnumResourceProvider _resourceProvider = new GCZEnumResourceProvider();

        #region Property
        /// <summary>
        /// アナログ入力使用ライン番号
        /// </summary>
        public LineNoData LineNo { get; private set; }

        /// <summary>
        /// AFTユニット名
        /// </summary>
        public AsciiStringData Name { get; private set; }

        /// <summary>
        /// ユニットポジション
        /// </summary>
        public EnumDataSimple<AFTNo> AFTNo { get; private set; }

        /// <summary>
        /// AFTユニット種類
        /// </summary>
        public EnumDataSimple<AFTType> UnitType { get; private set; }

        /// <summary>
        /// Port
        /// </summary>
        public EnumDataSimple<FlowPort_General> APCPort { get; private set; }

        /// <summary>
        /// レストリクター
        /// </summary>
        public RestrictorSettings Restrictors { get; private set; }
        #endregion
        #region Constractor
        /// <summary>
        /// constructor
        /// </summary>
        public AFTModuleConfig(string id, string displayName, bool available, bool isReadonly, string maxNumberOflinesID, AFTNo aftNo)
            : base(id, displayName, available, isReadonly)
        {
            _maxNumberOflinesID = maxNumberOflinesID;
            _aftNo = aftNo;

            // APCPort is built here, apart from the other entries, and exists before Initialize
            // runs.
            InitializeInternalData();

            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Reuses the stored line-count ID and position so the changed copy is constructed
            // exactly like this one.
            return CreateChangedWithParams(value, GetID(), GetDisplayName(), IsAvailable(), IsReadonly(), _maxNumberOflinesID, _aftNo);
        }
        private void Initialize()
        {
            // Each entry's ID comes from EntryIDCreator, built on this object's ID and a lambda
            // that names the property.
            var entryIDCreator = new EntryIDCreator(GetID());

            // UnitType and AFTNo are always created with both trailing flags true, while LineNo,
            // Name and Restrictors take this object's IsReadonly().
            UnitType = new EnumDataSimple<AFTType>(entryIDCreator.Create(() => this.UnitType), ConfigResource.AftType, _resourceProvider, true, true);
            AFTNo = new EnumDataSimple<AFTNo>(entryIDCreator.Create(() => this.AFTNo), ConfigResource.AFTNo, _aftNo, _resourceProvider, true, true);
            LineNo = new LineNoData(entryIDCreator.Create(() => LineNo), ConfigResource.LineNo, _resourceProvider, true, IsReadonly(), _maxNumberOflinesID);
            Name = new AsciiStringData(entryIDCreator.Create(() => Name), ConfigResource.UnitName, 1, 7, " ", true, IsReadonly());
            Restrictors = new RestrictorSettings(entryIDCreator.Create(() => Restrictors), IsReadonly());
        }
        #endregion
        #region Interface
        internal void UpdateMetaData()
        {
            // Example: a Switch, BackFlash or HeartCut unit whose port is None becomes
            // unavailable, but any other type except None is available whatever the port is.
            var type = UnitType.GetEnumValue();
            var enabled = (type != AFTType.None);
            if (enabled)
            {
                switch (type)
                {
                    case AFTType.Switch:
                    case AFTType.BackFlash:
                    case AFTType.HeartCut: //2~4SPLIT
                        if (APCPort.GetEnumValue() == FlowPort_General.None)
                        {
                            enabled = false;
                        }
                        break;
                    default:
                        break;
                }
            }

            SetAvailable(enabled);
            // Restrictors are updated on every call, even when the type is None, and receive the
            // current type and port.
            Restrictors.UpdateMetaData(type, APCPort.GetEnumValue());
        }

        private void InitializeInternalData()
        {
            var entryIDCreator = new EntryIDCreator(GetID());
            var resourceProvider = new GCZEnumResourceProvider();

            APCPort = new EnumDataSimple<FlowPort_General>(entryIDCreator.Create(() => APCPort), "APC Port", resourceProvider, true, true);
        }

        public bool IsAvailableModule()
        {
            // Checks only the unit type, so a Switch unit with no port counts as available here
            // even though UpdateMetaData disables it.
            return UnitType.GetEnumValue() != AFTType.None;
        }

        public ELineNo GetLineNo()
        {
            return (ELineNo)LineNo.GetEnumValue();
        }

        public bool IsUsing()
        {
            // True for every line value except NotInLine.
            return (LineNo.GetEnumValue() == ELineNo.NotInLine) ? false : true;
        }

        internal void UpdateBy(GCZAFTConfig aftConfig)
        {
            // Leaves LineNo and AFTNo unchanged and does not recompute availability;
            // UpdateMetaData does that.
            this.Name.UpdateByStringValue(aftConfig.Name);
            UnitType.UpdateByEnum(aftConfig.AFTType);
            Restrictors.UpdateBy(aftConfig);
            APCPort.UpdateByEnum(aftConfig.APCPort);
        }

        public GCZAFTConfig CreateNCBMData()
        {
            // Each restrictor double is narrowed to float, and the restrictor-count enum is
            // converted to a 16-bit integer.
            GCZAFTConfig aftConfig = new GCZAFTConfig()
            {
                AFTType = UnitType.GetEnumValue(),
                APCPort = APCPort.GetEnumValue(),
                Name = Name.GetStringValue(),
                Regist1InnerDiameter = System.Convert.ToSingle(Restrictors.Restrictor1.InnerDiameter.GetDoubleValue()),
                Regist1Length = System.Convert.ToSingle(Restrictors.Restrictor1.Length.GetDoubleValue()),
                Regist2InnerDiameter = System.Convert.ToSingle(Restrictors.Restrictor2.InnerDiameter.GetDoubleValue()),
                Regist2Length = System.Convert.ToSingle(Restrictors.Restrictor2.Length.GetDoubleValue()),
                Regist3InnerDiameter = System.Convert.ToSingle(Restrictors.Restrictor3.InnerDiameter.GetDoubleValue()),
                Regist3Length = System.Convert.ToSingle(Restrictors.Restrictor3.Length.GetDoubleValue()),
                RegistNum = System.Convert.ToInt16(Restrictors.NumberOfRestrictors.GetEnumValue())
            };

            return aftConfig;
        }

        public ExtSysCheckReportModuleInfo CreateModuleInfo()
        {
            // The report carries a single pair under the key "ModuleList", which holds the unit
            // name.
            List<KeyValuePair<string, string>> valueList = new List<KeyValuePair<string, string>>()
            {
                new KeyValuePair<string, string>("ModuleList", this.Name.GetStringValue())
            };

            ExtSysCheckReportModuleInfo info = new ExtSysCheckReportModuleInfo("AFT", valueList);

            return info;
        }
        #endregion
    }
}
#pragma warning restore CS1591
