/*
 * Keeps the settings of four AFT modules as members of one structured data object and maps them to
 * line assignments and to a per-module device configuration. The constructor creates AFT1 to AFT4,
 * each tagged with its own AFTNo and given the same read-only flag and max-number-of-lines ID.
 * CreateChanged builds a new instance from the same parameters. UpdateLineInfo first clears every
 * module's line and then sets Line1 and Line2 through the AFT number held by each line item.
 * GetAFTConfig and CreateNCBMLineInfo look a module up by its line. UpdateBy and CreateNCBMData
 * copy per-module data in and out, keyed by AFTNo, and CreateModuleInfo gathers report entries for
 * the modules that are available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030Config
{
    public class GCAFTModules : StructDataBase<GCAFTModules>, IModulesConfig
    {
        /// <summary>
        /// Identifier of this container, passed to the base constructor.
        /// </summary>
        public readonly static string DATA_ID = "AFTs";
        /// <summary>
        /// Kept so that CreateChanged can hand it to the new instance; each module also receives
        /// it.
        /// </summary>
        private string _maxNumberOfLinesID;

        public AFTModuleConfig AFT1 { get; private set; }
        public AFTModuleConfig AFT2 { get; private set; }
        public AFTModuleConfig AFT3 { get; private set; }
        public AFTModuleConfig AFT4 { get; private set; }

        public GCAFTModules(bool isReadOnly, string maxNumberOfLinesID)
            : base(GCAFTModules.DATA_ID, ConfigResource.AFTModules, true, isReadOnly)
        {
            _maxNumberOfLinesID = maxNumberOfLinesID;

            var getter = new PropertyNameGetter();
            // Each module's ID is its property name, and its display name is AFT_FORMAT filled
            // with the module number. The container's current availability is passed down to each
            // module.
            this.AFT1 = new AFTModuleConfig(getter.GetName<AFTModuleConfig>(() => this.AFT1),
                 String.Format(ConfigResource.AFT_FORMAT, 1),
                 this.IsAvailable(),
                 isReadOnly,
                 _maxNumberOfLinesID,
                 AFTNo.AFT1);

            this.AFT2 = new AFTModuleConfig(getter.GetName<AFTModuleConfig>(() => this.AFT2),
                 String.Format(ConfigResource.AFT_FORMAT, 2),
                 this.IsAvailable(),
                 isReadOnly,
                 _maxNumberOfLinesID,
                 AFTNo.AFT2);

            this.AFT3 = new AFTModuleConfig(getter.GetName<AFTModuleConfig>(() => this.AFT3),
                 String.Format(ConfigResource.AFT_FORMAT, 3),
                 this.IsAvailable(),
                 isReadOnly,
                 _maxNumberOfLinesID,
                 AFTNo.AFT3);


            this.AFT4 = new AFTModuleConfig(getter.GetName<AFTModuleConfig>(() => this.AFT4),
                 String.Format(ConfigResource.AFT_FORMAT, 4),
                 this.IsAvailable(),
                 isReadOnly,
                 _maxNumberOfLinesID,
                 AFTNo.AFT4);
        }

        /// <summary>
        /// Arguments follow the constructor's order, so the new instance keeps the same read-only
        /// flag and line ID.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this.IsReadonly(), _maxNumberOfLinesID);
        }

        /// <summary>
        /// Returns the first member whose AFT number matches, or null if none does.
        /// </summary>
        public AFTModuleConfig GetModuleConfig(AFTNo aftNo)
        {
            var list = this.OfType<AFTModuleConfig>().ToList();
            return (list.FirstOrDefault(one => one.AFTNo.GetEnumValue() == aftNo));

        }

        /// <summary>
        /// Does nothing when the line item names no AFT, or names one that no member carries.
        /// </summary>
        private void UpdateLineNo(ELineNo lineNo, GCZLineItem lineItem)
        {
            var aftNo = lineItem.GetAFTNo();
            if (aftNo == AFTNo.None )
            {
                return;
            }

            var config = this.GetModuleConfig(aftNo);
            if (config == null)
            {
                return;
            }
            config.LineNo.UpdateByEnum(lineNo);
        }

        public void UpdateLineInfo(GCZLineInfo lineInfo)
        {
            //既存ラインをリセット
            var moduleConfigs = this.OfType<AFTModuleConfig>().ToList();
            // Every module is reset to NotInLine before any line is assigned, so a module that has
            // left a line keeps no stale entry.
            moduleConfigs.ForEach(one => one.LineNo.UpdateByEnum(ELineNo.NotInLine));

            //指定があったものだけ設定
            if (lineInfo.ExistLine(LineNo.Line1))
            {
                // Only the lines that exist are set. If both line items name the same AFT, that
                // module ends up on Line2, because Line2 is written last.
                this.UpdateLineNo(ELineNo.Line1, lineInfo.Line1Item);
            }
            if (lineInfo.ExistLine(LineNo.Line2))
            {
                this.UpdateLineNo(ELineNo.Line2, lineInfo.Line2Item);
            }

        }

        /// <summary>
        /// Whatever GetAFT puts in the out parameter for each module's AFT number is handed to that
        /// module's UpdateBy.
        /// </summary>
        internal void UpdateBy(GCZConfig ncbm3Config)
        {
            var configs = base.GetMembers<AFTModuleConfig>();
            foreach ( var one in configs )
            {
                var aftNo = one.AFTNo.GetEnumValue();
                GCZAFTConfig data;
                ncbm3Config.GetAFT(aftNo, out data);
                one.UpdateBy(data);
            }
        }

        public bool ExistUsing()
        {
            // True as soon as any module reports that it is in use.
            return base.GetMembers<AFTModuleConfig>().Exists( one => one.IsUsing() );
        }

        public AFTModuleConfig GetAFTConfig(ELineNo lineNo )
        {
            // Returns the first module assigned to the given line, or null.
            return base.GetMembers<AFTModuleConfig>().FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
        }

        internal void UpdateMetaData()
        {
            base.GetMembers<AFTModuleConfig>().ForEach( one => one.UpdateMetaData() );
        }

        /// <summary>
        /// Packs the AFT number into the low 16 bits and the unit type into the bits above them.
        /// For example, AFT value 2 and unit type value 3 give 2 | (3 &lt;&lt; 16) = 196610.
        /// Returns 0 when no module is on the line.
        /// </summary>
        public uint CreateNCBMLineInfo(ELineNo lineNo)
        {
            var configs = base.GetMembers<AFTModuleConfig>();
            foreach (var one in configs)
            {
                if (one.LineNo.GetEnumValue() == lineNo)
                {
                    var aftNo = one.AFTNo.GetEnumValue();
                    var aftType = one.UnitType.GetEnumValue();
                    var upperValue = (uint)aftType;
                    var result = (uint)aftNo | (upperValue <<16);
                    return result;
                }
            }

            return 0;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException if two members carry the same AFT number.
        /// </summary>
        public Dictionary<AFTNo, GCZAFTConfig> CreateNCBMData()
        {
            var result = new Dictionary<AFTNo, GCZAFTConfig>();

            List<AFTModuleConfig> modules = this.GetMembers<AFTModuleConfig>();

            foreach (AFTModuleConfig one in modules)
            {
                result.Add(one.AFTNo.GetEnumValue(), one.CreateNCBMData());
            }
            return result;
        }

        /// <summary>
        /// Returns null instead of an empty group when no module is available. The group is
        /// labelled "AFT".
        /// </summary>
        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            var result = new List<ExtSysCheckReportModuleInfo>();

            foreach (AFTModuleConfig one in this.OfType<AFTModuleConfig>())
            {
                if (one.IsAvailableModule())
                {
                    result.Add(one.CreateModuleInfo());
                }
            }
            if (result.Count <= 0)
            {
                return null;
            }
            return new ExtSysCheckReportUnifiedModuleInfo("AFT", result);
        }

        /// <summary>
        /// Builds a new list on each call.
        /// </summary>
        public List<AFTModuleConfig> GetAfts()
        {
            return this.OfType<AFTModuleConfig>().ToList();
        }
    }
}
