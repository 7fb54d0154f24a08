/*
 * Holds an autosampler injection method as a set of typed, range-limited data entries and moves
 * their values between this object, another instance and the instrument controller. The
 * constructor stores the module config and builds every entry, taking the injection-volume range
 * from that config when one is given. SendBy writes each available entry to the controller,
 * narrowing doubles to float and ints to short; UpdateBy reads the same entries back in the same
 * order with the reverse conversions. UpdateByOtherIDMethod copies every value, including the
 * nested Mode and Advanced groups, from another instance. With a null config the object is created
 * unavailable and the info getters return defaults.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX;

namespace Calvetix.GCDriver.GC2030Method
{
    public class AOCMethod : StructDataBase<AOCMethod>, ILineModuleMethod
    {
        /// <summary>
        /// Module config, possibly null; every getter checks for null before reading it, and
        /// Initialize reads it for the volume range and hands it to Mode and Advanced.
        /// </summary>
        private AutoSamplerModuleConfig _aocModuleConfig;

        public DoubleData InjectionVolume { get; private set; }

        public OnOffIntData RinsesPresolvent { get; private set; }

        public IntData RinsesPostSolvent { get; private set; }

        public IntData RinsesSample { get; private set; }

        public EnumDataSimple<AOCPlungerSpeed> PlungerSuctionSpeed { get; private set; }

        public DoubleData ViscosityCompTime { get; private set; }

        public EnumDataSimple<AOCPlungerSpeed> PlungerInjectionSpeed { get; private set; }

        public EnumDataSimple<AOCSyringeSpeed> SyringeInsertionSpeed { get; private set; }

        public AOCInjectionSettings Mode { get; private set; }

        public AOCAdvancedSettings Advanced { get; private set; }

        /// <summary>
        /// Only values move, through the Update calls, so this instance keeps its own entries, IDs
        /// and ranges; Mode and Advanced delegate to their own copy methods.
        /// </summary>
        internal void UpdateByOtherIDMethod(AOCMethod otherIDMethod)
        {
            InjectionVolume.UpdateByDoubleValue(otherIDMethod.InjectionVolume.GetDoubleValue());
            RinsesPresolvent.UpdateByIntValue(otherIDMethod.RinsesPresolvent.GetIntValue());
            RinsesPostSolvent.UpdateByIntValue(otherIDMethod.RinsesPostSolvent.GetIntValue());
            RinsesSample.UpdateByIntValue(otherIDMethod.RinsesSample.GetIntValue());
            PlungerSuctionSpeed.UpdateByEnum(otherIDMethod.PlungerSuctionSpeed.GetEnumValue());
            ViscosityCompTime.UpdateByDoubleValue(otherIDMethod.ViscosityCompTime.GetDoubleValue());
            PlungerInjectionSpeed.UpdateByEnum(otherIDMethod.PlungerInjectionSpeed.GetEnumValue());
            SyringeInsertionSpeed.UpdateByEnum(otherIDMethod.SyringeInsertionSpeed.GetEnumValue());
            Mode.UpdateByOtherID(otherIDMethod.Mode);
            Advanced.UpdateByOtherID(otherIDMethod.Advanced);
        }

        /// <summary>
        /// The availability passed to the base is true only when a config exists and its unit type
        /// is not UNKNOWN, e.g. a null config or an UNKNOWN unit both give an unavailable method.
        /// </summary>
        public AOCMethod(string id, string displayName, AutoSamplerModuleConfig aocModuleConfig)
            : base(id, displayName, aocModuleConfig != null && aocModuleConfig.AOCInfo.UnitType.GetEnumValue() != EAOCType.UNKNOWN, false)
        {
            // Assigned before Initialize because Initialize reads it.
            this._aocModuleConfig = aocModuleConfig;
            this.Initialize();
        }

        private void Initialize()
        {
            var valueGetter = new GC2030OptionalSettings();
            var idCreator = new EntryIDCreator(GetID());
            var provider = new GCZEnumResourceProvider();
            var unit = new UnitStrings();
            // Mode is built first because the condition on RinsesPresolvent needs the ID of
            // Mode.InjMode.
            this.Mode = new AOCInjectionSettings(GetID(), this._aocModuleConfig);

            // Only the injection volume takes its visibility from the optional settings; every
            // other entry here is created visible.
            var visible = !valueGetter.HideMethodInjectionVolume;

            // Without a config a default GCVolumeInfo supplies the default, unit, min, max and
            // increment for the injection volume.
            var info = this._aocModuleConfig != null ? this._aocModuleConfig.GetVolumeInfo() : new GCAutoInjectorDomain.GCVolumeInfo();

            this.InjectionVolume = new DoubleData(idCreator.Create(() => this.InjectionVolume), MethodResource.InjectionVolume, info.GetDefault(), info.GetUnit(), info.GetMin(), info.GetMax(), info.GetIncrement(), visible, false);

            // RinsesPresolvent is switched on only while the injection mode entry, found by its
            // ID, holds Normal.
            var workingSyringecondition = new EnumOnOffCondition<AOCInjectionMode>(this.Mode.InjMode.GetID(), mode => (mode == AOCInjectionMode.Normal));

            // Rinse counts share the range 0 to 99 in steps of 1; defaults are 0 here, 1 for
            // post-solvent and 2 for sample.
            this.RinsesPresolvent = new OnOffIntData(idCreator.Create(() => this.RinsesPresolvent), MethodResource.RinsesPresolvent, 0, string.Empty, 0, 99, 1, true, false, workingSyringecondition);

            this.RinsesPostSolvent = new IntData(idCreator.Create(() => this.RinsesPostSolvent), MethodResource.RinsesPostsolvent, 1, string.Empty, 0, 99, 1, true, false);

            this.RinsesSample = new IntData(idCreator.Create(() => this.RinsesSample), MethodResource.RinsesSample, 2, string.Empty, 0, 99, 1, true, false);

            var plungerSuctionSpeed = new List<AOCPlungerSpeed>();
            plungerSuctionSpeed.Add(AOCPlungerSpeed.High);
            plungerSuctionSpeed.Add(AOCPlungerSpeed.Medium);
            plungerSuctionSpeed.Add(AOCPlungerSpeed.Low);
            // The same High, Medium, Low list and High default serve both suction and injection
            // plunger speed.
            this.PlungerSuctionSpeed = new EnumDataSimple<AOCPlungerSpeed>(idCreator.Create(() => this.PlungerSuctionSpeed), MethodResource.PlungerSuctionSpeed, AOCPlungerSpeed.High, plungerSuctionSpeed, provider, true, false);

            // Default 0.2 s, range 0.0 to 99.9 in 0.1 steps.
            this.ViscosityCompTime = new DoubleData(idCreator.Create(() => this.ViscosityCompTime), MethodResource.ViscosityCompTime, 0.2, unit.Get(UnitStrings.Eid.Unit_s), 0.0, 99.9, 0.1, true, false);

            this.PlungerInjectionSpeed = new EnumDataSimple<AOCPlungerSpeed>(idCreator.Create(() => this.PlungerInjectionSpeed), MethodResource.PlungerInjectionSpeed, AOCPlungerSpeed.High, plungerSuctionSpeed, provider, true, false);

            var syringeInsertionSpeed = new List<AOCSyringeSpeed>();
            syringeInsertionSpeed.Add(AOCSyringeSpeed.High);
            syringeInsertionSpeed.Add(AOCSyringeSpeed.Low);
            this.SyringeInsertionSpeed = new EnumDataSimple<AOCSyringeSpeed>(idCreator.Create(() => this.SyringeInsertionSpeed), MethodResource.SyringeInsertionSpeed, AOCSyringeSpeed.High, syringeInsertionSpeed, provider, true, false);

            this.Advanced = new AOCAdvancedSettings(GetID(), this._aocModuleConfig);
        }

        /// <summary>
        /// Recreates with the same ID, display name and config, so the new object gets the same
        /// config-based volume range and availability.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return CreateChangedWithParams(value, this.GetID(), this.GetDisplayName(), this._aocModuleConfig);
        }

        public ELineNo GetLineNo()
        {
            // The config's LineNo is cast to EnumDataSimple<ELineNo> to read its enum; without a
            // config default(ELineNo) is returned.
            return this._aocModuleConfig != null ? ((EnumDataSimple<ELineNo>)this._aocModuleConfig.LineNo).GetEnumValue() : default(ELineNo);
        }

        public TalleDex.GC2Def.AOCNo GetAOCNo()
        {
            return this._aocModuleConfig != null ? this._aocModuleConfig.GetAOCNo() : default(AOCNo);
        }

        public EAOCType GetAOCType()
        {
            return this._aocModuleConfig != null ? this._aocModuleConfig.AOCInfo.UnitType.GetEnumValue() : EAOCType.UNKNOWN;
        }

        public string GetAOCName()
        {
            // Returns the display text of the unit type, or an empty string without a config.
            return this._aocModuleConfig != null ? this._aocModuleConfig.AOCInfo.UnitType.GetDisplayValue() : string.Empty;
        }

        /// <summary>
        /// Each entry is sent only when IsAvailable is true; unavailable ones are skipped. Int
        /// entries are cast to short, so their ranges must stay within short to send unchanged; the
        /// 0 to 99 rinse counts fit.
        /// </summary>
        internal void SendBy(IGCZInstrumentAOC20 aocCtrl)
        {
            var doubleFloatConv = new DoubleFloatConverter();
            if (this.InjectionVolume.IsAvailable())
                aocCtrl.SetInjectionVolume(doubleFloatConv.ToFloat(this.InjectionVolume.GetDoubleValue()));
            if (this.RinsesPresolvent.IsAvailable())
                aocCtrl.SetPreSolventWashTimes((short)this.RinsesPresolvent.GetIntValue());
            if (this.RinsesPostSolvent.IsAvailable())
                aocCtrl.SetSolventWashTimes((short)this.RinsesPostSolvent.GetIntValue());
            if (this.RinsesSample.IsAvailable())
                aocCtrl.SetSampleWashTimes((short)this.RinsesSample.GetIntValue());
            if (this.PlungerSuctionSpeed.IsAvailable())
                aocCtrl.SetPlungerSuctionSpeed(this.PlungerSuctionSpeed.GetEnumValue());
            if (this.ViscosityCompTime.IsAvailable()) {
                var float_time = doubleFloatConv.ToFloat(this.ViscosityCompTime.GetDoubleValue());
                aocCtrl.SetViscosityTime(float_time);
            }
            if (this.PlungerInjectionSpeed.IsAvailable())
                aocCtrl.SetPlungerInjectionSpeed(this.PlungerInjectionSpeed.GetEnumValue());
            if (this.SyringeInsertionSpeed.IsAvailable())
                aocCtrl.SetSyringeInjectionSpeed(this.SyringeInsertionSpeed.GetEnumValue());
            if (this.Mode.InjMode.IsAvailable())
                aocCtrl.SetInjectionMode(this.Mode.InjMode.GetEnumValue());
            if (this.Mode.SolventWashTimes.IsAvailable())
            {
                // Maps method values to controller values: SameAspPostsolvent becomes
                // SameAsRinseWithSolvent and any other value becomes SameAsRinseWithSample.
                var times = this.Mode.SolventWashTimes.GetEnumValue() == ESolventWashTimes.SameAspPostsolvent ? TalleDex.GC2Def.AOCSolventFlushModeWashTimes.SameAsRinseWithSolvent : TalleDex.GC2Def.AOCSolventFlushModeWashTimes.SameAsRinseWithSample;
                aocCtrl.SetSolventFlushModeWashTimes(times);
            }
            if (this.Advanced.MultiInjectionCount.IsAvailable())
                aocCtrl.SetMultiInjectionCount((short)this.Advanced.MultiInjectionCount.GetIntValue());
            if (this.Advanced.PumpingTime.IsAvailable())
                aocCtrl.SetPumpingTimes((short)this.Advanced.PumpingTime.GetIntValue());
            if (this.Advanced.DwellTime.IsAvailable()) {
                var float_time = doubleFloatConv.ToFloat(this.Advanced.DwellTime.GetDoubleValue());
                aocCtrl.SetDwellTime(float_time);
            }
            if (this.Advanced.AirGap.IsAvailable())
                aocCtrl.SetTerminalAirGap(this.Advanced.AirGap.GetEnumValue());
            if (this.Advanced.PlungerWashingSpeed.IsAvailable())
                aocCtrl.SetPlungerWashingSpeed(this.Advanced.PlungerWashingSpeed.GetEnumValue());
            if (this.Advanced.WashingVolume.IsAvailable())
                aocCtrl.SetWashingVolume(this.Advanced.WashingVolume.GetEnumValue());
            if (this.Advanced.SyringeSuctionPos.IsAvailable())
                aocCtrl.SetSyringeSuctionPosition((short)this.Advanced.SyringeSuctionPos.GetIntValue());
            if (this.Advanced.SyringeInjectionPos.IsAvailable())
                aocCtrl.SetSyringeInjectionPosition((short)this.Advanced.SyringeInjectionPos.GetIntValue());
            if (this.Advanced.Use3SolventVials.IsAvailable())
                aocCtrl.SetSolventVialNum(this.Advanced.Use3SolventVials.GetEnumValue());
            if (this.Advanced.SolventSelection.IsAvailable())
                aocCtrl.SetSolventSelect(this.Advanced.SolventSelection.GetEnumValue());
        }

        /// <summary>
        /// Mirror of SendBy: the same availability checks, with float values widened to double
        /// before updating.
        /// </summary>
        internal void UpdateBy(IGCZInstrumentAOC20 aocCtrl)
        {
            var doubleFloatConv = new DoubleFloatConverter();
            if (this.InjectionVolume.IsAvailable())
                this.InjectionVolume.UpdateByDoubleValue(doubleFloatConv.ToDouble(aocCtrl.GetInjectionVolume()));
            if (this.RinsesPresolvent.IsAvailable())
                this.RinsesPresolvent.UpdateByIntValue(aocCtrl.GetPreSolventWashTimes());
            if (this.RinsesPostSolvent.IsAvailable())
                this.RinsesPostSolvent.UpdateByIntValue(aocCtrl.GetSolventWashTimes());
            if (this.RinsesSample.IsAvailable())
                this.RinsesSample.UpdateByIntValue(aocCtrl.GetSampleWashTimes());
            if (this.PlungerSuctionSpeed.IsAvailable())
                this.PlungerSuctionSpeed.UpdateByEnum(aocCtrl.GetPlungerSuctionSpeed());

            if (this.ViscosityCompTime.IsAvailable()) {
                var double_time = doubleFloatConv.ToDouble(aocCtrl.GetViscosityTime());
                this.ViscosityCompTime.UpdateByDoubleValue(double_time);
            }

            if (this.PlungerInjectionSpeed.IsAvailable())
                this.PlungerInjectionSpeed.UpdateByEnum(aocCtrl.GetPlungerInjectionSpeed());
            if (this.SyringeInsertionSpeed.IsAvailable())
                this.SyringeInsertionSpeed.UpdateByEnum(aocCtrl.GetSyringeInjectionSpeed());
            if (this.Mode.InjMode.IsAvailable())
                this.Mode.InjMode.UpdateByEnum(aocCtrl.GetInjectionMode());
            if (this.Mode.SolventWashTimes.IsAvailable()) {
                // Reverse of the mapping in SendBy: SameAsRinseWithSample becomes SameAsPresolvent
                // and anything else SameAspPostsolvent, so SameAsPresolvent sent as
                // SameAsRinseWithSample reads back as SameAsPresolvent.
                var times = aocCtrl.GetSolventFlushModeWashTimes() == TalleDex.GC2Def.AOCSolventFlushModeWashTimes.SameAsRinseWithSample ? ESolventWashTimes.SameAsPresolvent : ESolventWashTimes.SameAspPostsolvent;
                this.Mode.SolventWashTimes.UpdateByEnum(times);
            }
            if (this.Advanced.MultiInjectionCount.IsAvailable())
                this.Advanced.MultiInjectionCount.UpdateByIntValue(aocCtrl.GetMultiInjectionCount());
            if (this.Advanced.PumpingTime.IsAvailable())
                this.Advanced.PumpingTime.UpdateByIntValue(aocCtrl.GetPumpingTimes());
            if (this.Advanced.DwellTime.IsAvailable()) {
                var double_time = doubleFloatConv.ToDouble(aocCtrl.GetDwellTime());
                this.Advanced.DwellTime.UpdateByDoubleValue(double_time);
            }
            if (this.Advanced.AirGap.IsAvailable())
                this.Advanced.AirGap.UpdateByEnum(aocCtrl.GetTerminalAirGap());
            if (this.Advanced.PlungerWashingSpeed.IsAvailable())
                this.Advanced.PlungerWashingSpeed.UpdateByEnum(aocCtrl.GetPlungerWashingSpeed());
            if (this.Advanced.WashingVolume.IsAvailable())
                this.Advanced.WashingVolume.UpdateByEnum(aocCtrl.GetWashingVolume());
            if (this.Advanced.SyringeSuctionPos.IsAvailable())
                this.Advanced.SyringeSuctionPos.UpdateByIntValue(aocCtrl.GetSyringeSuctionPosition());
            if (this.Advanced.SyringeInjectionPos.IsAvailable())
                this.Advanced.SyringeInjectionPos.UpdateByIntValue(aocCtrl.GetSyringeInjectionPosition());
            if (this.Advanced.Use3SolventVials.IsAvailable())
                this.Advanced.Use3SolventVials.UpdateByEnum(aocCtrl.GetSolventVialNum());
            if (this.Advanced.SolventSelection.IsAvailable())
                this.Advanced.SolventSelection.UpdateByEnum(aocCtrl.GetSolventSelect());
        }
    }
}
