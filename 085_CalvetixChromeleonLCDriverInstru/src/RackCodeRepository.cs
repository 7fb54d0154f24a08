/*
 * Maps rack codes to display names and back through one static table filled from resource strings.
 * GetRackName returns an empty string for codes outside the table, and TryGetRackCode searches the
 * table's values in reverse.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public class RackCodeRepository
	{
		/// <summary>
		/// The names are read from resources once, when the type is first used, so changing
		/// Resources.Culture later leaves them unchanged.
		/// </summary>
		private static Dictionary<RackCode, string> _rackCodeName = new Dictionary<RackCode, string>
		{
			{ RackCode.Rack1p5ml_105, Resources.RACKTYPE_RACK_1P5ML_105 },
			{ RackCode.Rack1p5ml_70, Resources.RACKTYPE_RACK_1P5ML_70 },
			{ RackCode.Rack1ml_Cool, Resources.RACKTYPE_RACK_1ML_COOL },
			{ RackCode.Rack4ml_Cool, Resources.RACKTYPE_RACK_4ML_COOL },
			{ RackCode.RackMTP96_Cool, Resources.RACKTYPE_RACK_MTP96_COOL },
			{ RackCode.RackMTP384_Cool, Resources.RACKTYPE_RACK_MTP384_COOL },
			{ RackCode.RackDeepWell96_Cool, Resources.RACKTYPE_RACK_DEEPWELL96_COOL },
			{ RackCode.RackDeepWell384_Cool, Resources.RACKTYPE_RACK_DEEPWELL384_COOL },
			{ RackCode.ChangerMTP96, Resources.RACKTYPE_MTP96 },
			{ RackCode.ChangerDWP96, Resources.RACKTYPE_DWP96 },
			{ RackCode.Changer1p5ml, Resources.RACKTYPE_1P5ML },
			{ RackCode.ChangerMTP384, Resources.RACKTYPE_MTP384 },
			{ RackCode.ChangerDWP384, Resources.RACKTYPE_DWP384 },
		};

		public static string GetRackName( RackCode rackCode )
		{
			if ( !_rackCodeName.ContainsKey( rackCode ) )
			{
				return string.Empty;
			}

			return _rackCodeName[rackCode];
		}

		public static bool TryGetRackCode( string rackName, out RackCode rackCode )
		{
			rackCode = RackCode.RackNone;

			// ContainsValue and First each scan the whole table; on a miss rackCode stays RackNone
			// and the method returns false.
			if ( !_rackCodeName.ContainsValue( rackName ) )
			{
				return false;
			}

			var pair = _rackCodeName.First( element => element.Value == rackName );
			rackCode = pair.Key;

			return true;
		}
	}
}
