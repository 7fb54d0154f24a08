/*
 * Builds the DoubleData entry for a detector's method current, choosing its start value, unit,
 * upper value, step and availability from the detector type fixed at construction. Create calls
 * the four private helpers, and each branches on the same Det_ID, so TCD_S and TCD_L share one
 * profile (start 2.0, upper 3.5, step 0.01, mA) while other types start at 0.0 with step 1 and nA.
 */
namespace Calvetix.GCDriver.GC2030Config
{
    using Calvetix.GCDriver.Unit;
    using Calvetix.GCGenericData;
    using Calvetix.TalleDex.GC2Def;

    public class DetMethodCurrentFactory
    {
        public DetMethodCurrentFactory(Det_ID detType)
        {
            _detType = detType;
        }

        private Det_ID _detType;

        public DoubleData Create(string id, string displayName)
        {
            double init = 0.0;
            // Only the two TCD types start at 2.0; every other type starts at 0.0.
            if (_detType == Det_ID.TCD_S || _detType == Det_ID.TCD_L)
            {
                init = 2.0;
            }

            return new DoubleData(id, displayName, init, GetUnit(), 0.0, GetMaxValue(), GetIncrement(), IsAvailable(), false);
        }

        /// <summary>
        /// True for ECD, FTD and both TCD types; any other detector gets an unavailable entry with
        /// the fallback upper value 250.
        /// </summary>
        private bool IsAvailable()
        {
            return _detType == Det_ID.ECD
                || _detType == Det_ID.FTD
                || _detType == Det_ID.TCD_S
                || _detType == Det_ID.TCD_L;
        }

        private double GetMaxValue()
        {
            if (_detType == Det_ID.ECD)
            {
                return 100.0;
            }
            else if (_detType == Det_ID.FTD)
            {
                return 200;
            }
            else if (_detType == Det_ID.TCD_S || _detType == Det_ID.TCD_L)
            {
                return 3.5;

            }
            return 250;
        }

        private double GetIncrement()
        {
            if (_detType == Det_ID.TCD_S || _detType == Det_ID.TCD_L)
            {
                return 0.01;
            }
            return 1;
        }

        private string GetUnit()
        {
            UnitStrings unit = new UnitStrings();
            if (_detType == Det_ID.TCD_S || _detType == Det_ID.TCD_L)
            {
                return unit.Get(UnitStrings.Eid.Unit_mA);
            }
            return unit.Get(UnitStrings.Eid.Unit_nA);
        }
    }
}
