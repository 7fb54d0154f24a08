/*
 * Two-way lookup between RackCode values and their resource display names, filled once in the
 * constructor with 13 entries.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public class RackCodeRepository
    {
        Dictionary<RackCode, string> _rackCodeName = new Dictionary<RackCode, string>();

        public RackCodeRepository()
        {
            // Add throws on a repeated key, so each code may appear only once here.
            _rackCodeName.Add(RackCode.Rack1p5ml_105, Resources.RACKTYPE_RACK_1P5ML_105);
            _rackCodeName.Add(RackCode.Rack1p5ml_70, Resources.RACKTYPE_RACK_1P5ML_70);
            _rackCodeName.Add(RackCode.Rack1ml_Cool, Resources.RACKTYPE_RACK_1ML_COOL);
            _rackCodeName.Add(RackCode.Rack4ml_Cool, Resources.RACKTYPE_RACK_4ML_COOL);
            _rackCodeName.Add(RackCode.RackMTP96_Cool, Resources.RACKTYPE_RACK_MTP96_COOL);
            _rackCodeName.Add(RackCode.RackMTP384_Cool, Resources.RACKTYPE_RACK_MTP384_COOL);
            _rackCodeName.Add(RackCode.RackDeepWell96_Cool, Resources.RACKTYPE_RACK_DEEPWELL96_COOL);
            _rackCodeName.Add(RackCode.RackDeepWell384_Cool, Resources.RACKTYPE_RACK_DEEPWELL384_COOL);
            _rackCodeName.Add(RackCode.ChangerMTP96, Resources.RACKTYPE_MTP96);
            _rackCodeName.Add(RackCode.ChangerDWP96, Resources.RACKTYPE_DWP96);
            _rackCodeName.Add(RackCode.Changer1p5ml, Resources.RACKTYPE_1P5ML);
            _rackCodeName.Add(RackCode.ChangerMTP384, Resources.RACKTYPE_MTP384);
            _rackCodeName.Add(RackCode.ChangerDWP384, Resources.RACKTYPE_DWP384);
        }

        public string GetRackName(RackCode rackCode)
        {
            // Unmapped codes, RackNone among them, give an empty string instead of throwing
            // KeyNotFoundException.
            if (!_rackCodeName.ContainsKey(rackCode))
            {
                return string.Empty;
            }
            return _rackCodeName[rackCode];
        }


        /// <summary>
        /// Searches the entries by value. On failure it returns false and leaves rackCode as
        /// RackNone. If two codes share a display name, whichever the dictionary enumerates first
        /// wins.
        /// </summary>
        public bool TryGetRackCode(string rackName, out RackCode rackCode)
        {
            rackCode = RackCode.RackNone;

            if (!_rackCodeName.ContainsValue(rackName))
            {
                return false;
            }

            var pair = _rackCodeName.First(element => element.Value == rackName);
            rackCode = pair.Key;
            return true;
        }
    }
}
