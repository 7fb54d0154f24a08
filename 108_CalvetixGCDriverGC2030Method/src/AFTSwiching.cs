/*
 * Defines the settings entry that holds three numeric inputs: a recovery rate in percent, a
 * second-column flow in mL/min, and a linear velocity in cm/s. The constructor passes the identity
 * and availability to the base class and then builds the inputs, so Initialize depends on GetID()
 * and IsAvailable() already being set. CreateChanged rebuilds the entry from the same three
 * constructor arguments. UpdateByOtherIDMethod moves values between entries.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Method
{
    public class AFTSwiching : StructDataBase<AFTSwiching>
    {

        public DoubleDataInput Rate { get; private set; }
        public DoubleDataInput Flow { get; private set; }
        public DoubleDataInput LVelocity { get; private set; }

        /// <summary>
        /// Only the three double values are copied through GetDoubleValue and UpdateByDoubleValue,
        /// so this entry keeps its own IDs, labels and availability.
        /// </summary>
        internal void UpdateByOtherIDMethod(AFTSwiching aftSwiching)    // エントリー間のコピー用
        {
            Rate.UpdateByDoubleValue(aftSwiching.Rate.GetDoubleValue());
            Flow.UpdateByDoubleValue(aftSwiching.Flow.GetDoubleValue());
            LVelocity.UpdateByDoubleValue(aftSwiching.LVelocity.GetDoubleValue());
        }

        public AFTSwiching(
            string id,
            string displayName,
            bool available)
            : base(id, displayName, available, false)
        {
            Initialize();
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            var data = CreateChangedWithParams(
                value,
                GetID(),
                GetDisplayName(),
                IsAvailable());

            return data;
        }

        private void Initialize()
        {
            // Each child ID is built from this entry's ID plus the property named in the lambda,
            // so two AFTSwiching entries with different IDs give their children different IDs.
            EntryIDCreator idCreator = new EntryIDCreator(GetID());

            UnitStrings unitStrings = new UnitStrings();
            var converter = new DoubleFloatConverter();

            // Rate is always created available and editable, whatever the parent's availability.
            Rate = new DoubleDataInput(
                idCreator.Create<DoubleDataInput>(() => Rate),
                MethodResource.AFTSWRecoveryRate,
                0.0,
                unitStrings.Get(UnitStrings.Eid.Unit_Percent),
                0.0,
                100.0,
                0.1,
                available: true,
                isReadonly: false
                );

            // Flow and LVelocity take their availability from this entry through IsAvailable(),
            // unlike Rate.
            Flow = new DoubleDataInput(
                idCreator.Create<DoubleDataInput>(() => Flow),
                MethodResource.SecondColumnFlow,
                0.0,
                unitStrings.Get(UnitStrings.Eid.Unit_mL_min),
                0.0,
                0.01,
                this.IsAvailable(),
                false);

            LVelocity = new DoubleDataInput(
                idCreator.Create<DoubleDataInput>(() => LVelocity),
                MethodResource.SecondColumnLVelocity,
                0.0,
                unitStrings.Get(UnitStrings.Eid.Unit_cm_s),
                0.0,
                0.1,
                this.IsAvailable(),
                false);
        }
    }
}
