/*
 * Maps each InstrumentID value whose bits are all set in the instrument map to that instrument's
 * name.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK;


namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigPlugIn
{
    /// <summary>
    /// Build IntrumentIDNameMap for Configuration Plugin
    /// </summary>
    public class InsrumentIDNameMapFactory
    {
        public Dictionary<int, string> Create(IInstrumentInfo ddkInstrudmentInfo)
        {
            var instrumentIDNameMap = new Dictionary<int, string>();
            foreach (int v in InstrumentID.GetValues(typeof(InstrumentID)))
            {
                // For example, value 4 with map 6 gives 4&6=4 and is included, while map 3 gives
                // 4&3=0 and is excluded. A zero value would always pass this test.
                if ((v & ddkInstrudmentInfo.InstrumentMap) == v)
                {
                    instrumentIDNameMap.Add(v, ddkInstrudmentInfo.GetInstrumentName((InstrumentID)v)); 
                }
            }

            return instrumentIDNameMap;
        }
    }
}
