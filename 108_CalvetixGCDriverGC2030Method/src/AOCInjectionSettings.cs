/*
 * Holds the injection mode and solvent wash count for one autosampler ID. Initialize always offers
 * three injection modes, with Normal as the default. It offers two further modes when no module
 * configuration is given or when the configuration enables AOC20s. The wash count is linked to the
 * mode through a condition that is on for every mode except Normal.
 */
using System.Collections.Generic;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using  Calvetix.TalleDex.GC2Def;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.GCDriver.GC2030Method
{
    public class AOCInjectionSettings : StructDataBase<AOCInjectionSettings>
    {
        /// <summary>
        /// The data ID is the sampler ID followed by "_InjModeSettings". Each child entry ID is the
        /// sampler ID, an underscore and the name that PropertyNameGetter returns for that
        /// property.
        /// </summary>
        public static readonly string DATAID_FORMAT = "{0}_InjModeSettings";
        
        // ==================================================
        // メソッドデータ

        public EnumDataSimple<AOCInjectionMode> InjMode { get; private set; }
        /// <summary>
        /// This entry is switched on or off by InjMode's value through the condition built in
        /// Initialize.
        /// </summary>
        public OnOffEnumData<ESolventWashTimes> SolventWashTimes { get; private set; }

        // ==================================================
        // その他

        string _aocID;
        AutoSamplerModuleConfig _aocModuleConfig;

        // ==================================================
        // メソッド

        internal void UpdateByOtherID(AOCInjectionSettings otherIDMethod)
        {
            // Copies only the selected enum values; the offered mode list and the wash condition
            // stay as this instance built them.
            this.InjMode.UpdateByEnum(otherIDMethod.InjMode.GetEnumValue());
            this.SolventWashTimes.UpdateByEnum(otherIDMethod.SolventWashTimes.GetEnumValue());
        }

        // ==================================================
        // 初期化

        public AOCInjectionSettings(string aocID, AutoSamplerModuleConfig aocModuleConfig)
            : base(string.Format(DATAID_FORMAT, aocID), MethodResource.AOCInjectionMode, true, false)
        {
            this._aocID = aocID;
            this._aocModuleConfig = aocModuleConfig;
            this.Initialize();
        }

        /// <summary>
        /// The copy is rebuilt from the sampler ID and module configuration, so it derives the same
        /// mode list again.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return base.CreateChangedWithParams(value, _aocID, _aocModuleConfig);
        }

        private void Initialize()
        {
            GCZEnumResourceProvider provider = new GCZEnumResourceProvider();

            var nameGetter = new PropertyNameGetter();

            List<AOCInjectionMode> defaultInjMode = new List<AOCInjectionMode>()
            {
                AOCInjectionMode.Normal,
                AOCInjectionMode.Slvt_Air_Smpl,
                AOCInjectionMode.Slvt_Smpl_Air,
            };

            // A null configuration is treated like an AOC20s-enabled one, so all five modes are
            // offered.
            if ((_aocModuleConfig == null) || (_aocModuleConfig.UseAOC20s.GetBoolValue() == true)) 
            {
                defaultInjMode.Add(AOCInjectionMode.Slvt_Air_Std_Air_Smpl_Air);
                defaultInjMode.Add(AOCInjectionMode.Slvt_Std_Smpl_Air);
            }

            this.InjMode = new EnumDataSimple<AOCInjectionMode>(string.Format("{0}_" + nameGetter.GetName(() => this.InjMode), _aocID),
                MethodResource.AOCInjectionMode, AOCInjectionMode.Normal, defaultInjMode,
                provider, true, false);

            // The condition is keyed by InjMode's ID and returns true for any mode except Normal.
            // For example, selecting Slvt_Air_Smpl turns the wash count on.
            var condition = new EnumOnOffCondition<AOCInjectionMode>(this.InjMode.GetID(),
                (AOCInjectionMode mode) => { return mode != AOCInjectionMode.Normal; });

            this.SolventWashTimes = new OnOffEnumData<ESolventWashTimes>(string.Format("{0}_" + nameGetter.GetName(() => this.SolventWashTimes), _aocID),
               MethodResource.SolventWashTimes, provider, true, false, condition);
        }
    }
}
