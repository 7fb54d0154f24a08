/*
 * Keeps the live status of up to two autosampler (AOC) units, one slot per analysis line, built
 * from the autosampler module configuration. The constructor filters the configuration to
 * available AutoSamplerModuleConfig entries and binds AOC1Status to the Line1 module and
 * AOC2Status to the Line2 module; a slot with no module gets a null config and reports as
 * unavailable. UpdateBy then walks the slots and copies the vial number, injection volume and
 * syringe count from each available unit's device controller into the slot's data members.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCAOCsStatus : StructDataBase<GCAOCsStatus>
    {
        /// <summary>
        /// Source list for both slots; CreateChanged also passes it back to the base, matching this
        /// constructor's only parameter.
        /// </summary>
        private GCAutoSamplerModules _aocConfigData;

        public static readonly string DATA_ID = "AOCsStatus";

        public AOCStatus AOC1Status { get; private set; }
        public AOCStatus AOC2Status { get; private set; }

        public GCAOCsStatus(GCAutoSamplerModules aocConfigData)
        : base(DATA_ID, StatusResource.AocsStatus, true, true)
        {
            _aocConfigData = aocConfigData;

            // Running Initialize here means AOC1Status and AOC2Status are never null once
            // construction ends, even with no AOC configured.
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, _aocConfigData);
        }
        
        public void Initialize()
        {
            PropertyNameGetter propertyNameGetter = new PropertyNameGetter();

            // Modules that are not AutoSamplerModuleConfig, or not available, are dropped before
            // the per-line lookup.
            List<AutoSamplerModuleConfig> availableAOCs = _aocConfigData.OfType<AutoSamplerModuleConfig>().ToList().FindAll(one => one.IsAvailableModule());
            // FirstOrDefault keeps only the first module on a line and yields null if none, so two
            // Line1 modules still give one slot.
            AutoSamplerModuleConfig aoc1Config = availableAOCs.FirstOrDefault(one => one.GetLineNo() == ELineNo.Line1);
            AutoSamplerModuleConfig aoc2Config = availableAOCs.FirstOrDefault(one => one.GetLineNo() == ELineNo.Line2);
            // The slot number follows the line, not the module's AOC number: the module on Line2
            // always lands in AOC2Status.
            AOC1Status = new AOCStatus(propertyNameGetter.GetName(() => AOC1Status), string.Format(StatusResource.AocStatus_Format, 1), aoc1Config);
            AOC2Status = new AOCStatus(propertyNameGetter.GetName(() => AOC2Status), string.Format(StatusResource.AocStatus_Format, 2), aoc2Config);
        }

        public AOCStatus GetLineStatus(ELineNo lineNo)
        {
            // Unavailable slots are skipped, so the result is null when no available module sits
            // on lineNo.
            return this.GetMembers<AOCStatus>().
                       FirstOrDefault(one => one.IsAvailable() && one.GetLineNo() == lineNo);
        }

        internal void UpdateBy(Calvetix.TalleDex.DALTENIX.GCDevice.Z.CBMObjZ gczCtrl)
        {
            foreach (var member in this.OfType<AOCStatus>())
            {
                // Slots without an available module have no controller to read from.
                if (!member.IsAvailable()) continue;

                var aocCtrl = gczCtrl.GetIGCAOC20(member.GetAOCNo());
                // A missing controller leaves that slot's previous values in place.
                if (aocCtrl == null) continue;

                member.UpdateBy(aocCtrl);
            }
        }
    }

    public class AOCStatus :StructDataBase<AOCStatus>, ILineModuleStatus
    {
        private AutoSamplerModuleConfig _aocModuleConfig;

        public IntData VialNo { get; private set; }
        public DoubleData InjVolume { get; private set; }
        public IntData SyringeCount { get; private set; }

        /// <summary>
        /// Availability handed to the base is false when the config is null or not an available
        /// module.
        /// </summary>
        public AOCStatus(string id, string displayName, AutoSamplerModuleConfig aocModuleConfig)
        : base(id, displayName, (aocModuleConfig != null) && aocModuleConfig.IsAvailableModule(), true)
        {
            _aocModuleConfig = aocModuleConfig;

            Initialize();
        }

        private void Initialize()
        {
            EntryIDCreator idCreator = new EntryIDCreator(GetID());

            // Without a config, vial and volume limits come from a GC2030VialVolumeData built with
            // false.
            GC2030VialVolumeData volumeValues = (_aocModuleConfig != null) ?
                                                _aocModuleConfig.CreateVialVolumeData() :
                                                new GC2030VialVolumeData(false);
                                                
            VialNo      = new IntData(idCreator.Create<IntData>(() => VialNo), StatusResource.VialNo,
                                            volumeValues.VialDefault.GetIntValue(),
                                            string.Empty,
                                            volumeValues.VialMin.GetIntValue(),
                                            volumeValues.VialMax.GetIntValue(),
                                            1,
                                            this.IsAvailable(), true);

            InjVolume   = new DoubleData(idCreator.Create<DoubleData>(() => InjVolume), StatusResource.InjVolume,
                                                volumeValues.DefaultVolume.GetDefaultDoubleValue(),
                                                volumeValues.DefaultVolume.GetUnitString(),
                                                volumeValues.MinVolume.GetDoubleValue(),
                                                volumeValues.MaxVolume.GetDoubleValue(),
                                                volumeValues.VolumeStep.GetDoubleValue(),
                                                this.IsAvailable(), true);

            // The syringe count has no limits from the config: it starts at 0, accepts 0 to
            // int.MaxValue and steps by 1.
            SyringeCount = new IntData(idCreator.Create<IntData>(() => SyringeCount), StatusResource.AOCSyringeCount,
                                            0, string.Empty, 0, int.MaxValue, 1, IsAvailable(), true);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, GetID(), GetDisplayName(), _aocModuleConfig);
        }

        /// <summary>
        /// ラインNo取得.
        /// </summary>
        public ELineNo GetLineNo()
        {
            // A slot with no module reports NotInLine, which GCZStatusValueIDConverter uses to
            // skip it when resolving AOC1.
            if (_aocModuleConfig == null) return ELineNo.NotInLine;
            return _aocModuleConfig.LineNo.GetEnumValue();
        }

        /// <summary>
        /// AOC番号取得.
        /// </summary>
        public AOCNo GetAOCNo()
        {
            // With no config the enum's default value is returned, which GCAOCsStatus.UpdateBy
            // never uses because it skips unavailable slots first.
            if (_aocModuleConfig == null) return default(AOCNo);
            return _aocModuleConfig.GetAOCNo();
        }
        
        /// <summary>
        /// AOC形式取得.
        /// </summary>
        public EAOCType GetAOCType()
        {
            // UNKNOWN is neither AOC20dSlave nor anything else the converter tests for.
            if (_aocModuleConfig == null) return EAOCType.UNKNOWN;
            return _aocModuleConfig.AOCInfo.UnitType.GetEnumValue();
        }

        internal void UpdateBy(IGCZInstrumentAOC20 aocCtrl)
        {
            var doubleConverter = new DoubleFloatConverter();

            // The monitored vial number is cast to int before it is stored.
            VialNo.UpdateByIntValue((int)aocCtrl.MonitVialNo());
            // The controller's injection volume goes through DoubleFloatConverter before it is
            // stored as a double.
            InjVolume.UpdateByDoubleValue(doubleConverter.ToDouble(aocCtrl.GetInjectionVolume()));
            SyringeCount.UpdateByIntValue(aocCtrl.GetSyringeUsedCount());
        }
    }
}
