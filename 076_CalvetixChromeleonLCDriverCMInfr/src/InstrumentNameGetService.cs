/*
 * Returns the DDK's name for the first instrument value whose bits are all set in the DDK's
 * instrument mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonLCDriver.CMInfrastructure
{
    public class InstrumentNameGetService
    {
        public string GetInstrumentName(IDDK ddk)
        {
            long instrumentMask = ddk.InstrumentMap.GetValueOrDefault();
            var instrumentList = Enum.GetValues(typeof(InstrumentID)).OfType<InstrumentID>().ToList();
            // Value 0 would match every mask, so it is removed.
            instrumentList.Remove((InstrumentID)0);
            instrumentList.Remove((InstrumentID)16);

            // Values are tried in ascending order; if none match, or the mask is null, 0 is passed
            // on.
            InstrumentID one = instrumentList.FirstOrDefault(one2 => (instrumentMask & (int)one2) == (int)one2);

            return ddk.GetInstrumentName(one);
        }
    }
}
