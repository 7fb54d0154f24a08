/*
 * Groups the four injector module configurations, Inj1 to Inj4, and translates between them and
 * the GCZ structures. Line assignment comes in through UpdateLineInfo and port settings through
 * UpdateBy, while outgoing data is produced by CreateNCBMLineInfo and CreateNCBMData. Lookups scan
 * the container's InjModuleConfig members in order and return the first match or null. Each module
 * receives the container's availability, read-only flag and the two stored IDs at construction,
 * and CreateChanged passes the same stored IDs so a rebuilt copy keeps them.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCDriver.GC2030Definitions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCGenericData;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.TalleDex.GC2Def;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.TalleDex.DALTENIX.DataClass;

    public class GCInjModules : StructDataBase<GCInjModules>, IMetaDataDependentValidate, IModulesConfig
    {
        public GCInjModules(bool isReadOnly,  string maxNumberOfLinesID, string unitDataID)
            :base(DATA_ID, ConfigResource.InjModules, true, isReadOnly)
        {
            _maxNumberOfLinesID = maxNumberOfLinesID;
            _unitDataID = unitDataID;

            // Module IDs are DATA_ID_NO_INDEX plus the digits 1 to 4, and each display name
            // formats its index into InjConfig_NoIndex; all four get the container's IsAvailable
            // result at this point.
            Inj1 = new InjModuleConfig(InjModuleConfig.DATA_ID_NO_INDEX + "1", string.Format(ConfigResource.InjConfig_NoIndex, 1), IsAvailable(), isReadOnly, _maxNumberOfLinesID, _unitDataID, InjNo.Inj1);
            Inj2 = new InjModuleConfig(InjModuleConfig.DATA_ID_NO_INDEX + "2", string.Format(ConfigResource.InjConfig_NoIndex, 2), IsAvailable(), isReadOnly, _maxNumberOfLinesID, _unitDataID, InjNo.Inj2);
            Inj3 = new InjModuleConfig(InjModuleConfig.DATA_ID_NO_INDEX + "3", string.Format(ConfigResource.InjConfig_NoIndex, 3), IsAvailable(), isReadOnly, _maxNumberOfLinesID, _unitDataID, InjNo.Inj3);
            Inj4 = new InjModuleConfig(InjModuleConfig.DATA_ID_NO_INDEX + "4", string.Format(ConfigResource.InjConfig_NoIndex, 4), IsAvailable(), isReadOnly, _maxNumberOfLinesID, _unitDataID, InjNo.Inj4);
        }

        private string _maxNumberOfLinesID = string.Empty;
        private string _unitDataID = string.Empty;

        public static readonly string DATA_ID = "Injs";
        public InjModuleConfig Inj1 { get; private set; }
        public InjModuleConfig Inj2 { get; private set; }
        public InjModuleConfig Inj3 { get; private set; }
        public InjModuleConfig Inj4 { get; private set; }
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Rebuilds through the base helper with the current read-only flag and the same two
            // stored IDs, so changed copies keep the links their modules were built with.
            return CreateChangedWithParams(value, IsReadonly(), _maxNumberOfLinesID, _unitDataID);
        }

        public InjModuleConfig GetModuleConfig(InjNo injNo)
        {
            var members = this.OfType<InjModuleConfig>().ToList();
            return members.FirstOrDefault(one => one.InjPortNo.GetEnumValue() == injNo);
        }

        /// <summary>
        /// Modules that are not on a line all hold NotInLine, so asking for NotInLine returns only
        /// the first of them.
        /// </summary>
        public InjModuleConfig GetModuleConfig(ELineNo LineNo)
        {
            var members = this.OfType<InjModuleConfig>().ToList();
            return members.FirstOrDefault(one=>one.LineNo.GetEnumValue() == LineNo);
        }

        private void UpdateLineNo(ELineNo lineNo, GCZLineItem lineItem)
        {
            InjNo injectionPortNo = lineItem.GetInjPort();
            // A line with no injection port leaves every module untouched; a port that no module
            // carries is skipped by the null-conditional call.
            if (injectionPortNo == InjNo.None)
            {
                return;
            }
            InjModuleConfig moduleConfig = GetModuleConfig(injectionPortNo);
            moduleConfig?.LineNo.UpdateByEnum(lineNo);
        }

        public void UpdateLineInfo(GCZLineInfo lineInfo)
        {
            List<InjModuleConfig> members = this.OfType<InjModuleConfig>().ToList();
            // Every module is reset to NotInLine first so that a line no longer present does not
            // keep its old module; then Line1 and Line2 are applied in that order, so if both name
            // the same port, Line2 wins.
            members.ForEach(one => one.LineNo.UpdateByEnum(ELineNo.NotInLine));

            if (lineInfo.ExistLine(LineNo.Line1))
            {
                UpdateLineNo(ELineNo.Line1, lineInfo.Line1Item);
            }
            if (lineInfo.ExistLine(LineNo.Line2))
            {
                UpdateLineNo(ELineNo.Line2, lineInfo.Line2Item);
            }
        }

        internal void UpdateBy(GCZConfig ncbm3Config)
        {
            List<InjModuleConfig> injs = GetMembers<InjModuleConfig>();

            foreach (InjModuleConfig inj in injs)
            {
                InjNo injNo = inj.InjPortNo.GetEnumValue();
                GCZInjectionPortConfig ncbm3Data;                    
                // Each module looks up its own port settings by its port number and copies them
                // in.
                ncbm3Config.GetInjectionPort(injNo, out ncbm3Data);
                inj.UpdateBy(ncbm3Data);
            }
        }

        public bool ExistReadyCheckInjFlow()
        {
            List<InjModuleConfig> injs = GetMembers<InjModuleConfig>();
            // True as soon as any module has a flow controller type other than None.
            return injs.Exists(one => one.InjFlowCtrl.FlowType.GetEnumValue() != FlowUnitType.None);
        }

        public List<InjModuleConfig> GetAvailableInjs()
        {
            return GetMembers<InjModuleConfig>().FindAll(one=> one.IsAvailableModule());
        }

        public InjModuleConfig GetInjConfig(ELineNo lineNo)
        {
            return GetMembers<InjModuleConfig>().FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
        }

        internal void UpdateMetaData()
        {
            GetMembers<InjModuleConfig>().ForEach(one => one.UpdateMetaData());
        }

        public uint CreateNCBMLineInfo(ELineNo lineNo)
        {
            List<InjModuleConfig> members = GetMembers<InjModuleConfig>();  
            foreach (InjModuleConfig one in members)
            {
                if (one.LineNo.GetEnumValue() == lineNo)
                {
                    InjNo injNoData = one.InjPortNo.GetEnumValue();
                    Inj_ID unitTypeData = one.UnitType.GetEnumValue();
                    // Packs the port number into the low 16 bits and the unit type into the high
                    // 16 bits; port value 2 with unit type value 3 gives 3 << 16 | 2 = 196610
                    // (0x00030002).
                    uint lineData = (((uint)injNoData) | (((uint)unitTypeData) << 16));
                    return lineData;
                }
            }
            // Zero means no module is assigned to the requested line.
            return 0;        
        }

        public Dictionary<InjNo, GCZInjectionPortConfig> CreateNCBMData()
        {
            Dictionary<InjNo, GCZInjectionPortConfig> injs = new Dictionary<InjNo, GCZInjectionPortConfig>();
            List<InjModuleConfig> members = GetMembers<InjModuleConfig>();
            foreach (InjModuleConfig one in members)
            {
                // Dictionary.Add throws ArgumentException if two modules report the same port
                // number, so port numbers must be distinct.
                injs.Add(one.InjPortNo.GetEnumValue(), one.CreateNCBMData());
            }
            return injs;
        }

        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            List<ExtSysCheckReportModuleInfo> report = new List<ExtSysCheckReportModuleInfo>();
            foreach (InjModuleConfig config in this.OfType<InjModuleConfig>())
            {
                if (config.IsAvailableModule())
                {
                    report.Add(config.CreateModuleInfo());
                }
            }
            // Returns null rather than an empty report when no module is available; otherwise the
            // modules are grouped under the name "Inj".
            if (report.Count <= 0) return null;
            return new ExtSysCheckReportUnifiedModuleInfo("Inj", report);
        }

        public IValidationResult Validate(List<IValueAbstruct> candidateRelatedValues, IValueAbstruct value)
        {
            return ValidateWithRefValues(candidateRelatedValues, value);
        }

        public bool IsEnabled(List<IValueAbstruct> candidateRelatedValues)
        {
            // The related values are ignored; enablement depends only on the container's own
            // availability.
            return IsAvailable();
        }

        public List<string> GetRelatedIDs()
        {
            List<string> ids = new List<string>();
            foreach (InjModuleConfig config in this.OfType<InjModuleConfig>())
            {
                List<string> aIDs = config.GetRelatedIDs();
                foreach (string aID in aIDs)
                {
                    // Merges every module's related IDs, keeping first-seen order and dropping
                    // duplicates.
                    if (!ids.Contains(aID)) ids.Add(aID);
                }
            }
            return ids;
        }

        public List<InjModuleConfig> GetInjs()
        {
            return this.OfType<InjModuleConfig>().ToList();
        }
    }
}
