/*
 * Builds the data-acquisition settings for one detector: a display unit, a sampling cycle, an end
 * time, a delay time and another detector to subtract. The constructor stores the detector config
 * and oven program, then filters the detector name table so the detector's own port cannot be
 * chosen for subtraction. Only after that does it call Initialize, which needs both fields. The
 * sampling-cycle choices are multiples of the detector's base period. GetSampingCycleByCurrentUnit
 * can return a Hz-labelled copy of that cycle for display, and CreateChanged rebuilds the object
 * from the same inputs.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCDriver.Unit;

namespace Calvetix.GCDriver.GC2030Method
{
    public class DetDataAcq : StructDataRefValidateBase<DetDataAcq>
    {
        /// <summary>
        /// Supplies the base period that CreateSamplingCycleRange multiplies, so it must be set
        /// before Initialize runs.
        /// </summary>
        private DetModuleConfig _detConfig;
        /// <summary>
        /// Holds the choices for SubtractDet: every entry of the name table given to the
        /// constructor except this detector's own port.
        /// </summary>
        private Dictionary<DetNo, string> _detRangeTable = new Dictionary<DetNo, string>();

        public EnumDataSimple<ESamplingUnit> SamplingUnitDisplay
        {
            get;
            private set;
        }

        public IntDataPossible SamplingCycle
        {
            get;
            private set;
        }

        public DetEndTime EndTime
        {
            get;
            private set;
        }

        public DetDelayTime DelayTime
        {
            get;
            private set;
        }

        public EnumDataSimple<DetNo> SubtractDet
        {
            get;
            private set;
        }

        private OvenTempProgram _ovenPGM;

        public DetDataAcq(string id, string displayName, DetModuleConfig detConfig, Dictionary<DetNo, string> detNameTable, OvenTempProgram ovenPGM)
            : base(id, displayName, true, false)
        {
            this._detConfig = detConfig;
            this._ovenPGM = ovenPGM;

            // Skips the entry whose key equals this detector's port, so a detector can never
            // subtract itself.
            foreach (KeyValuePair<DetNo, string> keyValue in detNameTable)
            {
                if (keyValue.Key != detConfig.Port.GetEnumValue())
                {
                    _detRangeTable.Add(keyValue.Key, keyValue.Value);
                }
            }
            // Runs last because the cycle range reads _detConfig and EndTime is tied to _ovenPGM.
            Initialize();
        }

        /// <summary>
        /// 表示値から構成データを作成する。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Passes the already filtered table back in; the new instance filters it again against
            // the same port, so the table comes out the same.
            return base.CreateChangedWithParams(value, new object[] { base.GetID(), base.GetDisplayName(), _detConfig, _detRangeTable, _ovenPGM });
        }

        /// <summary>
        /// サンプリング周期を単位に合わせて返す
        /// </summary>
        /// <returns></returns>
        public IntDataPossible GetSampingCycleByCurrentUnit()
        {
            // Any unit other than the enum's default value keeps the millisecond cycle unchanged.
            if (this.SamplingUnitDisplay.GetEnumValue() != default(ESamplingUnit))
            {
                return this.SamplingCycle;
            }
            // Collects value and display-text pairs so the factory can produce the Hz entries; the
            // integer values and the labels used below both come from what the factory returns.
            var list = new List<KeyValuePair<int, string>>();
            foreach (var t in this.SamplingCycle.GetNamedValues())
            {
                list.Add(new KeyValuePair<int, string>(t.GetValue(), t.GetDisplayValue()));
            }
            SamplingRateRangeFactory factory = new SamplingRateRangeFactory();
            List<KeyValuePair<int, string>> displayNames = factory.Create(list);
            List<INamedInt> range = new List<INamedInt>();
            foreach (var item in displayNames)
            {
                range.Add(new NamedInt(item.Key, item.Value));
            }

            UnitStrings unit = new UnitStrings();
            // Copies ID, display name, default, availability, read-only flag and current value
            // from the millisecond data, so only the range and the unit label change.
            return new IntDataPossible(
                this.SamplingCycle.GetID(),
                this.SamplingCycle.GetDisplayName(),
                this.SamplingCycle.GetDefaultIntValue(),
                unit.Get(UnitStrings.Eid.Unit_Hz),
                this.SamplingCycle.IsAvailable(),
                this.SamplingCycle.IsReadonly(),
                range,
                this.SamplingCycle.GetIntValue());
        }

        /// <summary>
        /// データ要素を初期化する。
        /// </summary>
        private void Initialize()
        {
            EntryIDCreator creator = new EntryIDCreator(base.GetID());
            UnitStrings unit = new UnitStrings();

            GC2030OptionalSettings settings = new GC2030OptionalSettings();

            GCZEnumResourceProvider resource = new GCZEnumResourceProvider();
            this.SamplingUnitDisplay = new EnumDataSimple<ESamplingUnit>(
                  creator.Create<EnumDataSimple<ESamplingUnit>>(() => this.SamplingUnitDisplay),
                  MethodResource.SamplingUnit, resource, true, false);

            List<INamedInt> testList = CreateSamplingCycleRange();
            // The default is the first and smallest cycle, which is one times the base period.
            int defaultValue = testList.FirstOrDefault() != null ? testList.FirstOrDefault().GetValue() : 1;

            this.SamplingCycle = new IntDataPossible(
                 creator.Create<IntDataPossible>(() => this.SamplingCycle),
                 MethodResource.SamplingCycle, defaultValue, unit.Get(UnitStrings.Eid.Unit_ms), true, false, testList);

            this.EndTime = new DetEndTime(
                 creator.Create<DetEndTime>(() => this.EndTime), MethodResource.EndTime, 60.0, unit.Get(UnitStrings.Eid.Unit_min),
                0.01, 9999.99, 0.01, true, false, _ovenPGM);

            // Hides the end time when the optional settings say the acquisition time is given from
            // outside.
            bool visibileEndTime = !(settings.ExternalSpecifyDetectorAcqTime);
            this.EndTime.UpdateVisible(visibileEndTime);

            bool enableDetectorDelayTime = settings.EnableDetectorDelayTime;
            // Whether the delay time is available comes from the optional settings, and the delay
            // time is linked to the end time by its ID.
            this.DelayTime = new DetDelayTime(
                 creator.Create<DetDelayTime>(() => this.DelayTime), MethodResource.DetDelayTime,
                unit.Get(UnitStrings.Eid.Unit_min), enableDetectorDelayTime, false, this.EndTime.GetID());

            // Defaults to DetNo.None, so no subtraction happens until a detector is chosen.
            this.SubtractDet = new EnumDataSimple<DetNo>(
                 creator.Create<EnumDataSimple<DetNo>>(() => this.SubtractDet), MethodResource.SubtractDet,
                DetNo.None, _detRangeTable, true, false, DetNo.None);
        }

        /// <summary>
        /// サンプリング周期名称の範囲設定を行う。
        /// </summary>
        /// <returns></returns>
        private List<INamedInt> CreateSamplingCycleRange()
        {
            EDetBasePeriod basePeriod = _detConfig.BasePeriod.GetEnumValue();
            int times = 0;
            // Base periods listed in these cases get 10 multiples; any other base period gets 20.
            switch (basePeriod)
            {
                case EDetBasePeriod.Period100ms:
                case EDetBasePeriod.Period200ms:
                case EDetBasePeriod.Period500ms:
                case EDetBasePeriod.Period1000ms:
                    {
                        times = 10;
                        break;
                    }
                default:
                    {
                        times = 20;
                        break;
                    }
            }

            List<INamedInt> sampleRateList = new List<INamedInt>();

            for (int i = 1; i <= times; i++)
            {
                // The enum's integer value is the step. For example, an integer value of 5 with 20
                // steps gives 5, 10, …, 100, each formatted as a display name.
                int item = (int)basePeriod * i;
                sampleRateList.Add(new NamedInt(item, string.Format(MethodResource.SamplingCycleValue_Format, item.ToString())));
            }

            return sampleRateList;
        }
    }
}
