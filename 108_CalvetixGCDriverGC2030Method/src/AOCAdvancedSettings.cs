/*
 * Holds the advanced autosampler settings of one AOC unit as ten typed values, each with an ID
 * that starts with the unit ID. The constructor stores the unit ID and the module config, then
 * runs Initialize. Initialize reads the config to choose three things: the syringe size used for
 * the washing-volume labels, the lower bound of the suction position, and which of the two solvent
 * options is available. With no config, a 5 uL syringe and the -2 lower bound are used, and both
 * solvent options stay unavailable. UpdateByOtherID copies values from another unit's settings
 * without changing this unit's IDs.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Calvetix.GCDriver.GC2030Method
{
    public class AOCAdvancedSettings : StructDataBase<AOCAdvancedSettings>
    {
        private const string DATAID_FORMAT = "{0}_AdvancedSettings";
        private string _aocID;
        private AutoSamplerModuleConfig _aocModuleConfig;
        public IntData MultiInjectionCount { get; private set; }
        public IntData PumpingTime { get; private set; }
        public DoubleData DwellTime { get; private set; }
        public EnumDataSimple<AOCTerminalAirGap> AirGap { get; private set; }
        public EnumDataSimple<AOCPlungerSpeed> PlungerWashingSpeed { get; private set; }
        public EnumDataSimple<AOCWashingVolume> WashingVolume { get; private set; }
        public IntData SyringeSuctionPos { get; private set; }
        public IntData SyringeInjectionPos { get; private set; }
        public EnumDataSimple<AOCSolventVialNum> Use3SolventVials { get; private set; }
        public EnumDataSimple<AOCSolventSelect> SolventSelection { get; private set; }

        /// <summary>
        /// Copies the current value of each of the ten members from another unit's settings onto
        /// this instance's own members, so the IDs stay those of this unit. Each member is read and
        /// written as its own kind: int, double or enum.
        /// </summary>
        internal void UpdateByOtherID(AOCAdvancedSettings otherIDMethod)
        {
            this.MultiInjectionCount.UpdateByIntValue(otherIDMethod.MultiInjectionCount.GetIntValue());
            this.PumpingTime.UpdateByIntValue(otherIDMethod.PumpingTime.GetIntValue());
            this.DwellTime.UpdateByDoubleValue(otherIDMethod.DwellTime.GetDoubleValue());
            this.AirGap.UpdateByEnum(otherIDMethod.AirGap.GetEnumValue());
            this.PlungerWashingSpeed.UpdateByEnum(otherIDMethod.PlungerWashingSpeed.GetEnumValue());
            this.WashingVolume.UpdateByEnum(otherIDMethod.WashingVolume.GetEnumValue());
            this.SyringeSuctionPos.UpdateByIntValue(otherIDMethod.SyringeSuctionPos.GetIntValue());
            this.SyringeInjectionPos.UpdateByIntValue(otherIDMethod.SyringeInjectionPos.GetIntValue());
            this.Use3SolventVials.UpdateByEnum(otherIDMethod.Use3SolventVials.GetEnumValue());
            this.SolventSelection.UpdateByEnum(otherIDMethod.SolventSelection.GetEnumValue());
        }

        /// <summary>
        /// The group ID is the unit ID plus "_AdvancedSettings", so "AOC1" gives
        /// "AOC1_AdvancedSettings". Both fields must be set before Initialize runs, because
        /// Initialize reads them.
        /// </summary>
        public AOCAdvancedSettings(string aocID, AutoSamplerModuleConfig aocModuleConfig)
            : base(string.Format("{0}_AdvancedSettings", aocID), MethodResource.AdvancedSettings, true, false)
        {
            this._aocID = aocID;
            this._aocModuleConfig = aocModuleConfig;
            this.Initialize();
        }

        /// <summary>
        /// Passes both constructor arguments to CreateChangedWithParams along with the new value,
        /// so the changed copy is tied to the same unit ID and module config.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this._aocID, this._aocModuleConfig);
        }

        /// <summary>
        /// Builds a member ID from the unit ID and the property name read from the lambda. For
        /// example, "AOC1" with () =&gt; PumpingTime gives "AOC1_PumpingTime".
        /// </summary>
        private string GetID<T>(Expression<Func<T>> property)
        {
            PropertyNameGetter propertyNameGetter = new PropertyNameGetter();
            return string.Format("{0}_" + propertyNameGetter.GetName<T>(property), this._aocID);
        }

        /// <summary>
        /// Recreates every member from scratch. In the numeric calls the arguments run as default,
        /// unit text, two bounds and a step, as MultiInjectionCount shows with default 1, range 1
        /// to 99, step 1.
        /// </summary>
        public void Initialize()
        {
            GCZEnumResourceProvider enumResourceProvider = new GCZEnumResourceProvider();
            UnitStrings unitStrings = new UnitStrings();
            this.MultiInjectionCount = new IntData(this.GetID<IntData>((Expression<Func<IntData>>)(() => this.MultiInjectionCount)), MethodResource.MultiInjectionCount, 1, string.Empty, 1, 99, 1, true, false);
            this.PumpingTime = new IntData(this.GetID<IntData>((Expression<Func<IntData>>)(() => this.PumpingTime)), MethodResource.PumpingTime, 5, string.Empty, 0, 99, 1, true, false);
            // Dwell time is in seconds: default 0, range 0 to 99.9, step 0.1.
            this.DwellTime = new DoubleData(this.GetID<DoubleData>((Expression<Func<DoubleData>>)(() => this.DwellTime)), MethodResource.DwellTime, 0.0, "s", 0.0, 99.9, 0.1, true, false);
            List<AOCTerminalAirGap> terminalAirGapList = new List<AOCTerminalAirGap>()
      {
        AOCTerminalAirGap.Yes,
        AOCTerminalAirGap.No
      };
            this.AirGap = new EnumDataSimple<AOCTerminalAirGap>(this.GetID<EnumDataSimple<AOCTerminalAirGap>>((Expression<Func<EnumDataSimple<AOCTerminalAirGap>>>)(() => this.AirGap)), MethodResource.AirGap, AOCTerminalAirGap.No, terminalAirGapList, enumResourceProvider, true, false);
            List<AOCPlungerSpeed> aocPlungerSpeedList = new List<AOCPlungerSpeed>()
      {
        AOCPlungerSpeed.High,
        AOCPlungerSpeed.Medium,
        AOCPlungerSpeed.Low
      };
            this.PlungerWashingSpeed = new EnumDataSimple<AOCPlungerSpeed>(this.GetID<EnumDataSimple<AOCPlungerSpeed>>((Expression<Func<EnumDataSimple<AOCPlungerSpeed>>>)(() => this.PlungerWashingSpeed)), MethodResource.PlungerWashingSpeed, AOCPlungerSpeed.High, aocPlungerSpeedList, enumResourceProvider, true, false);
            // The fitted syringe size, or uL5 when there is no config, is handed to the provider
            // that supplies the labels for the two washing-volume percentage choices.
            AOCSyringeSize size = this._aocModuleConfig != null ? this._aocModuleConfig.SyringeCapacity.GetEnumValue() : AOCSyringeSize.uL5;
            IEnumResourceProvider washingVolumeResourceProvider = new WashingVolumeResourceProvider(size);
            List<AOCWashingVolume> aocWashingVolumeList = new List<AOCWashingVolume>()
      {
        AOCWashingVolume.Percent80,
        AOCWashingVolume.Percent60
      };
            this.WashingVolume = new EnumDataSimple<AOCWashingVolume>(this.GetID<EnumDataSimple<AOCWashingVolume>>((Expression<Func<EnumDataSimple<AOCWashingVolume>>>)(() => this.WashingVolume)), MethodResource.WashingVolume, AOCWashingVolume.Percent60, aocWashingVolumeList, washingVolumeResourceProvider, true, false);
            // maxValue is passed in the slot where the other numeric members pass their lower
            // bound. It is -10 with a 4 ml vial and -2 otherwise, including when there is no
            // config, so the suction position runs from -10 or -2 up to 20 mm.
            int maxValue = this._aocModuleConfig != null && this._aocModuleConfig.VialCapacity.GetEnumValue() == AOCVialType.Vial4ml ? -10 : -2;
            this.SyringeSuctionPos = new IntData(this.GetID<IntData>((Expression<Func<IntData>>)(() => this.SyringeSuctionPos)), MethodResource.SyringeSuctionPos, 0, unitStrings.Get(UnitStrings.Eid.Unit_mm), maxValue, 20, 1, true, false);
            // The injection position always spans 0 to 22 mm, whatever the config says.
            this.SyringeInjectionPos = new IntData(this.GetID<IntData>((Expression<Func<IntData>>)(() => this.SyringeInjectionPos)), MethodResource.SyringeInjectionPos, 0, unitStrings.Get(UnitStrings.Eid.Unit_mm), 0, 22, 1, true, false);
            // Both solvent options start unavailable. They stay that way when there is no config
            // or when the unit type is not one of the four handled below.
            bool use3SolventVialsAvailable = false;
            bool solventSelectionAvailable = false;
            if (this._aocModuleConfig != null)
            {
                switch (this._aocModuleConfig.AOCInfo.UnitType.GetEnumValue())
                {
                    case EAOCType.AOC20is:
                        use3SolventVialsAvailable = true;
                        solventSelectionAvailable = false;
                        break;
                    case EAOCType.AOC20i:
                        use3SolventVialsAvailable = false;
                        solventSelectionAvailable = true;
                        break;
                    case EAOCType.AOC20dMaster:
                    case EAOCType.AOC20dSlave:
                        // A master or slave AOC20d with UseAOC20s set is treated like an AOC20i
                        // and gets solvent selection. Otherwise it is treated like an AOC20is and
                        // gets the three-vial option.
                        if (this._aocModuleConfig.UseAOC20s.GetBoolValue())
                        {
                            use3SolventVialsAvailable = false;
                            solventSelectionAvailable = true;
                            break;
                        }
                        use3SolventVialsAvailable = true;
                        solventSelectionAvailable = false;
                        break;
                }
            }
            // These two members get no explicit default or choice list. Their computed
            // availability flags go in the slot where the other members pass true.
            this.Use3SolventVials = new EnumDataSimple<AOCSolventVialNum>(this.GetID<EnumDataSimple<AOCSolventVialNum>>((Expression<Func<EnumDataSimple<AOCSolventVialNum>>>)(() => this.Use3SolventVials)), MethodResource.Use3SolventVials, enumResourceProvider, use3SolventVialsAvailable, false);
            this.SolventSelection = new EnumDataSimple<AOCSolventSelect>(this.GetID<EnumDataSimple<AOCSolventSelect>>((Expression<Func<EnumDataSimple<AOCSolventSelect>>>)(() => this.SolventSelection)), MethodResource.SolventSelection, enumResourceProvider, solventSelectionAvailable, false);
        }
    }
}
