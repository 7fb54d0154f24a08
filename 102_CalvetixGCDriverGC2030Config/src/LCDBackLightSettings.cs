/*
 * Holds the automatic LCD backlight-off switch and the delay in minutes before the backlight goes
 * off. The delay entry is switched on only while the switch entry is true. UpdateNCBMData writes
 * both values into a general configuration, and UpdateBy reads them back from one.
 */
using System;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.DALTENIX.DataClass;

namespace Calvetix.GCDriver.GC2030Config
{
    public class LCDBackLightSettings : StructDataBase<LCDBackLightSettings>
    {
        /// <summary>
        /// Identifier passed to the base constructor.
        /// </summary>
        public readonly static string DATA_ID = "LCDBackLightSettings";

        public BoolData EnableAutoBacklightOff { get; private set; }
        public OnOffIntData TimeToBackLightOff { get; private set; }

        public LCDBackLightSettings(bool isReadOnly)
              : base(LCDBackLightSettings.DATA_ID, ConfigResource.LCDBackLight, true, isReadOnly)
        {
            this.Initilaize();
        }

        /// <summary>
        /// EnableAutoBacklightOff is created first, because the on/off condition of the time entry
        /// needs its ID. It defaults to false.
        /// </summary>
        private void Initilaize()
        {
            var getter = new PropertyNameGetter();
            var unitString = new UnitStrings();

            this.EnableAutoBacklightOff = new BoolData(getter.GetName<BoolData>(() => this.EnableAutoBacklightOff), ConfigResource.EnableAutoBacklightOff, false, true, this.IsReadonly(),
                                                        ConfigResource.BoolExecution_DisplayTrue, ConfigResource.BoolExecution_DisplayFalse);
            // The time entry switches on only while the bool entry is true.
            var onOffCondition = new BoolOnOffCondition(this.EnableAutoBacklightOff.GetID(), true);

            this.TimeToBackLightOff = new OnOffIntData(getter.GetName<OnOffIntData>(() => this.TimeToBackLightOff), ConfigResource.TimeToBackLightOff,
                                                                                     1, 
                                                                                     unitString.Get(UnitStrings.Eid.Unit_min),
                                                                                     1, 9999,
                                                                                     1,
                                                                                     true,
                                                                                     this.IsReadonly(), onOffCondition);
        }

        /// <summary>
        /// Only the read-only flag is needed to rebuild this container.
        /// </summary>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            return this.CreateChangedWithParams(value, this.IsReadonly());
        }

        /// <summary>
        /// The time is cast to IntData to read its integer value. It is written even when automatic
        /// switch-off is disabled.
        /// </summary>
        internal void UpdateNCBMData(GCZGeneralConfig generalConfig)
        {
            generalConfig.LCDBackLight = this.EnableAutoBacklightOff.GetBoolValue();
            generalConfig.LCDBackLightOffTime = ((IntData)this.TimeToBackLightOff).GetIntValue();
        }

        /// <summary>
        /// Convert.ToInt32 throws OverflowException if the stored off time lies outside the int
        /// range.
        /// </summary>
        internal void UpdateBy(GCZGeneralConfig ncbmGeneralConfig)
        {
            this.EnableAutoBacklightOff.UpdateByBoolValue(ncbmGeneralConfig.LCDBackLight);
            ((IntData)this.TimeToBackLightOff).UpdateByIntValue(System.Convert.ToInt32(ncbmGeneralConfig.LCDBackLightOffTime));
        }
    }
}
