/*
 * Holds the configuration of four autosampler modules (AOC20i, AOC20is, AOC20dM, AOC20dS), an
 * ExtHSS module and two syringe-use thresholds, and converts it to and from the GCZ/NCBM
 * structures. UpdateBy imports per-unit injector configs from a GCZConfig, UpdateLineInfo assigns
 * line numbers from a GCZLineInfo, and CreateNCBMData and CreateNCBMLineInfo export them again.
 * The NotConfigAutoInjectorLine2 flag of GC2030OptionalSettings is read in the constructor,
 * UpdateLineInfo and UpdateBy: when set, the AOC20d pair is created unavailable, is never given a
 * line and is skipped on import, although CreateNCBMData still exports it. SyringeUsedSlave
 * belongs to AOC20dS, and the other modules share SyringeUsed.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCGenericData;
    using Calvetix.GCDriver.GC2030Definitions;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCKeyValueMetaData;
    using Calvetix.TalleDex.DALTENIX.DataClass;
    using Calvetix.TalleDex.GC2Def;

    /// <summary>OCӿܬcu-54Ϊ߼ӶΪΪ</summary>
    public class GCAutoSamplerModules : StructDataRefValidateBase<GCAutoSamplerModules>, IModulesConfig
    {
        /// <summary>
        /// Serves as the base ID and, joined with an underscore, as the prefix of both syringe
        /// counters' IDs.
        /// </summary>
        public static readonly string DATA_ID = "AutoSamplers";

        /// <summary>AOC-20i</summary>
        public AutoSamplerModuleConfig AOC20i { get; private set; }

        /// <summary>AOC-20is</summary>
        public AutoSamplerModuleConfig AOC20is { get; private set; }

        /// <summary>AOC-20dM</summary>
        public AutoSamplerModuleConfig AOC20dM { get; private set; }

        /// <summary>AOC-20dS</summary>
        public AutoSamplerModuleConfig AOC20dS { get; private set; }

        /// <summary>ӆԹӘɞĬcu-51ӶɡӌɜĬϞę[ͬ</summary>
        public IntData SyringeUsed { get; private set; }
        /// <summary>ӆԹӘɞĬcu-51ӶɡӌɜĬϞę[ͬ</summary>
        public IntData SyringeUsedSlave { get; private set; }

        /// <summary>ExtHSS</summary>
        public ExtHSSModuleConfig ExtHSS { get; private set; }

        /// <summary>
        /// Both IDs are kept so that CreateChanged can rebuild the structure with the same
        /// dependencies the constructor gave the modules.
        /// </summary>
        private string _maxNumberOfLinesID;
        private string _apcsConfigID;

        public GCAutoSamplerModules(bool isReadOnly, string maxNumberOfLinesID, string apcsConfigID)
            : base(DATA_ID, ConfigResource.AutoSamplerModules, true, isReadOnly)
        {
            _maxNumberOfLinesID = maxNumberOfLinesID;
            _apcsConfigID = apcsConfigID;
          
            var optionalSettings = new GC2030OptionalSettings();
            var nameGetter = new PropertyNameGetter();
            
            AOC20i = new AutoSamplerModuleConfig(nameGetter.GetName(() => AOC20i)
                , ConfigResource.AOC20i, IsAvailable(), isReadOnly, _maxNumberOfLinesID, false);
            AOC20is = new AutoSamplerModuleConfig(nameGetter.GetName(() => AOC20is)
                , ConfigResource.AOC20is, IsAvailable(), isReadOnly, _maxNumberOfLinesID, true);
            // The AOC20d pair is available only when the flag is clear and this structure is
            // itself available. AOC20i and AOC20is depend only on the structure.
            var isAvailableAux = !optionalSettings.NotConfigAutoInjectorLine2;
            AOC20dM = new AutoSamplerModuleConfig(nameGetter.GetName(() => AOC20dM)
                , ConfigResource.AOC20dM, isAvailableAux && IsAvailable(), isReadOnly, _maxNumberOfLinesID, false);
            AOC20dS = new AutoSamplerModuleConfig(nameGetter.GetName(() => AOC20dS)
                , ConfigResource.AOC20dS, isAvailableAux && IsAvailable(), isReadOnly, _maxNumberOfLinesID, false);

            // Every module starts on port 1 except AOC20dS, which takes port 2, so the master and
            // slave never share a port.
            AOC20i.AOCInfo.PortNo.UpdateByIntValue(1);//ڱcu-54ܼӶΪʹ޷ȡʼϡ
            AOC20is.AOCInfo.PortNo.UpdateByIntValue(1);//ڱcu-54ܼӶΪʹ޷ȡʼϡ
            AOC20dM.AOCInfo.PortNo.UpdateByIntValue(1);
            AOC20dS.AOCInfo.PortNo.UpdateByIntValue(2);

            // Each counter defaults to 500, accepts 0 to 9999 in steps of 1, and uses the same
            // display resource.
            this.SyringeUsed=new IntData(DATA_ID+"_"+nameGetter.GetName(() => this.SyringeUsed),
              ConfigResource.SyringeUsed, 500, string.Empty, 0, 9999, 1, true, this.IsReadonly());

            this.SyringeUsedSlave=new IntData(DATA_ID+"_"+nameGetter.GetName(() => this.SyringeUsedSlave),
              ConfigResource.SyringeUsed, 500, string.Empty, 0, 9999, 1, true, this.IsReadonly());
            
            // ExtHSS receives the same line-count and APCs configuration IDs as the AOC modules.
            this.ExtHSS = new ExtHSSModuleConfig(isReadOnly, _maxNumberOfLinesID, _apcsConfigID);
        }

        /// <summary>
        /// Passes the current read-only state and both IDs, so a changed copy is wired to the same
        /// related data as the original.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, IsReadonly(), _maxNumberOfLinesID, _apcsConfigID);
        }

        /// <summary>ָ뽹UnitID</summary>
        private void UpdateEntry(Unit_ID aocUnitID, ELineNo lineNo)
        {
            if (aocUnitID == Unit_ID.AOC20i)
            {
                AOC20i.LineNo.UpdateByEnum(lineNo);
            }
            else if (aocUnitID == Unit_ID.AOC20is)
            {
                AOC20is.LineNo.UpdateByEnum(lineNo);
            }
            else if (aocUnitID == Unit_ID.AOC20dMaster)
            {
                AOC20dM.LineNo.UpdateByEnum(lineNo);
            }
            else if (aocUnitID == Unit_ID.AOC20dSlave)
            {
                AOC20dS.LineNo.UpdateByEnum(lineNo);
            }
            else if (aocUnitID == Unit_ID.HSS_CalvetixHS20 || aocUnitID == Unit_ID.HSS_GLHS10) //ѭߞ֨ϙ
            {
                ExtHSS.LineNo.UpdateByEnum(lineNo);
            }
        }

        /// <summary>LineInfo¸AOCĬLineNoԉ</summary>
        public void UpdateLineInfo(GCZLineInfo lineInfo)
        {
            // The flag is read again on each call, not cached from the constructor.
            var optionalSettings = new GC2030OptionalSettings();
            var allAOCModules = this.OfType<AutoSamplerModuleConfig>().ToList();
            // Every module, ExtHSS included, is reset to the default line first, so a unit that no
            // longer appears in lineInfo loses its old line instead of keeping it.
            allAOCModules.ForEach(one => one.LineNo.UpdateByEnum(default(ELineNo)));
            ExtHSS.LineNo.UpdateByEnum(default(ELineNo));

            if (lineInfo.ExistLine(LineNo.Line1) && lineInfo.Line1Item.GetAOCNo() != AOCNo.None)
            {
                var aocUnitID = lineInfo.Line1Item.GetAOCUnitID();
                if (!optionalSettings.NotConfigAutoInjectorLine2 || !(aocUnitID == Unit_ID.AOC20dMaster || aocUnitID == Unit_ID.AOC20dSlave))
                {
                    this.UpdateEntry(aocUnitID, ELineNo.Line1);
                }
            }

            if (optionalSettings.NotConfigAutoInjectorLine2)
            {
                return;
            }

            if (lineInfo.ExistLine(LineNo.Line2) && lineInfo.Line2Item.GetAOCNo() != AOCNo.None)
            {
                var line2UnitD = lineInfo.Line2Item.GetAOCUnitID();
                this.UpdateEntry(line2UnitD, ELineNo.Line2);
            }
        }

        /// <summary>
        /// Imports AOC20i and AOC20is, and also the AOC20d pair when the flag is clear. Types the
        /// converter maps to UNKNOWN are skipped. AOC20i, AOC20is and AOC20dM all write
        /// SyringeUsed, so the last one processed sets it: AOC20dM when the flag is clear, AOC20is
        /// otherwise.
        /// </summary>
        internal void UpdateBy(GCZConfig ncbm3Config)
        {
            var converter = new ModelTypeConverter();
            GC2030OptionalSettings optionalSettings = new GC2030OptionalSettings();
            var validMemberTypes = new List<EAOCType>() {
                EAOCType.AOC20i, EAOCType.AOC20is,
            };

            if (!optionalSettings.NotConfigAutoInjectorLine2)
            {
                validMemberTypes.Add(EAOCType.AOC20dMaster);
                validMemberTypes.Add(EAOCType.AOC20dSlave);
            }

            foreach (var one in validMemberTypes)
            {
                Unit_ID aocUnitID=converter.ToNCBMUnitID(one);
                if (aocUnitID != Unit_ID.UNKNOWN)
                {
                    GCZAutoInjectorConfig ncbm;
                    ncbm3Config.GetAOC(aocUnitID, out ncbm);
                    var member = GetAOCConfig(one);
                    if (member != null)
                    {
                        member.UpdateBy(ncbm);
                        var targetIntData= one == EAOCType.AOC20dSlave?this.SyringeUsedSlave:this.SyringeUsed;
                        // The stored threshold is converted with Convert.ToInt32 before it is
                        // written into the integer data.
                        targetIntData.UpdateByIntValue(Convert.ToInt32(ncbm.SyringUsedCountThreshold));
                    }
                }
            }
        }

        /// <summary>
        /// The copy runs after the per-module updates, so the slave ends up with the master's
        /// UseAOC20s value.
        /// </summary>
        internal void UpdateMetaData()
        {
            GetMembers<AutoSamplerModuleConfig>().ForEach(one => one.UpdateMetaData());
            AOC20dS.UseAOC20s.UpdateByBoolValue(AOC20dM.UseAOC20s.GetBoolValue());
        }

        /// <summary>
        /// All four modules are exported whether or not the flag is set. The result is keyed by the
        /// converted unit ID.
        /// </summary>
        public Dictionary<Unit_ID, GCZAutoInjectorConfig> CreateNCBMData()
        {
            var converter = new ModelTypeConverter();
            var dict = new Dictionary<Unit_ID, GCZAutoInjectorConfig>();
            var validMemberTypes = new List<EAOCType>();
            validMemberTypes.Add(EAOCType.AOC20i);
            validMemberTypes.Add(EAOCType.AOC20is);
            validMemberTypes.Add(EAOCType.AOC20dMaster);
            validMemberTypes.Add(EAOCType.AOC20dSlave);

            foreach (var one in validMemberTypes)
            {
                var member = GetAOCConfig(one);
                if (member != null)
                {
                    var ncbm = member.CreateNCBMData();
                    var targetIntData = one == EAOCType.AOC20dSlave ? SyringeUsedSlave : SyringeUsed;
                    // Convert.ToInt16 fits every value the counters allow, since their range is 0
                    // to 9999.
                    ncbm.SyringUsedCountThreshold = Convert.ToInt16(targetIntData.GetIntValue());
                    dict.Add(converter.ToNCBMUnitID(one), ncbm);
                }
            }
            return dict;
        }

        /// <summary>
        /// Starts from the value for UNKNOWN, which is returned when no module is on lineNo. Each
        /// module on that line overwrites the result, so the last match in list order wins.
        /// Example: if AOC20i and AOC20dM are both on Line1, the result is the value for AOC20dM.
        /// </summary>
        public uint CreateNCBMLineInfo(ELineNo lineNo)
        {
            var converter = new ModelTypeConverter();
            var aocValue = converter.ToAOCValue(EAOCType.UNKNOWN);
            var validMemberTypes = new List<EAOCType>();
            validMemberTypes.Add(EAOCType.AOC20i);
            validMemberTypes.Add(EAOCType.AOC20is);
            validMemberTypes.Add(EAOCType.AOC20dMaster);
            validMemberTypes.Add(EAOCType.AOC20dSlave);

            foreach (var one in validMemberTypes)
            {
                var member = GetAOCConfig(one);
                if (member != null)
                {
                    if (lineNo == member.LineNo.GetEnumValue())
                    {
                        aocValue = converter.ToAOCValue(one);
                    }
                }
            }
            return aocValue;
        }

        /// <summary>
        /// Gathers report entries only from AutoSamplerModuleConfig members that report themselves
        /// available. When there are none it returns null rather than an empty group.
        /// </summary>
        public ExtSysCheckReportUnifiedModuleInfo CreateModuleInfo()
        {
            var unitInfoList = new List<ExtSysCheckReportModuleInfo>();
            foreach (var one in this.OfType<AutoSamplerModuleConfig>())
            {
                if (one.IsAvailableModule())
                {
                    unitInfoList.Add(one.CreateModuleInfo());
                }
            }

            if (unitInfoList.Count <= 0)
            {
                return null;
            }

            return  new ExtSysCheckReportUnifiedModuleInfo("Aoc", unitInfoList);
        }

        /// <summary>ꨇڄ뾄ѯAOC</summary>
        public bool AOCExists(ELineNo lineNo)
        {
            // Passing default(ELineNo) matches any module that UpdateLineInfo left unassigned.
            var found = this.OfType<AutoSamplerModuleConfig>().FirstOrDefault(one => one.LineNo.GetEnumValue() == lineNo);
            return found != null;
        }

        /// <summary>ؽ۰AOCՆ</summary>
        public List<AutoSamplerModuleConfig> GetAOCs()
        {
            return this.OfType<AutoSamplerModuleConfig>().ToList();
        }


        /// <summary>aocTypecuAOCے</summary>
        public AutoSamplerModuleConfig GetAOCConfig(EAOCType aocType)
        {
            // Any other type, UNKNOWN included, returns null, and the callers in this class skip
            // null.
            if (aocType == EAOCType.AOC20i)
            {
                return this.AOC20i;
            }
            else if (aocType == EAOCType.AOC20is)
            {
                return this.AOC20is;
            }
            else if (aocType == EAOCType.AOC20dMaster)
            {
                return this.AOC20dM;
            }
            else if (aocType == EAOCType.AOC20dSlave)
            {
                return this.AOC20dS;
            }
            return null;
        }
    }
}
