using System;
using System.Linq;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonGCDriver.CMInfrastructure
{
    /// <summary>
    /// Name of the instrument the driver belongs to: the first instrument whose bit is set in the
    /// DDK's instrument map.
    /// </summary>
    public class InstrumentNameGetService
    {
        public string GetInstrumentName(IDDK ddk)
        {
            // A missing map becomes 0, which matches no instrument and yields the default InstrumentID.
            long instrumentMask = ddk.InstrumentMap.GetValueOrDefault();
            var instrumentList = Enum.GetValues(typeof(InstrumentID)).OfType<InstrumentID>()
                .Where(one => one != InstrumentID.None && one != InstrumentID.GenericData).ToList();
            InstrumentID instrument = instrumentList.FirstOrDefault(one => (instrumentMask & (int)one) == (int)one);
            return ddk.GetInstrumentName(instrument);
        }
    }
}
