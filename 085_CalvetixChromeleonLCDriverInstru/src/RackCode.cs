/*
 * Gives each rack kind an explicit integer code, grouped by name into Changer, Rack, MP and
 * iSeries families, each with its own None value, plus ChangerRack and Control. RackCodeRepository
 * maps only some of these codes to display names.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain.Properties;

namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum RackCode
	{
		ChangerNone			      = 0x0000,
		ChangerMTP96			  = 0x0001,
		ChangerMTP384             = 0x0002,
		ChangerDWP384             = 0x0003,
		ChangerDWP96              = 0x0004,

		Changer1p5ml              = 0x0007,

		/// <summary>
		/// RackNone sits above every code except Control, and it is the value TryGetRackCode
		/// returns when a lookup fails.
		/// </summary>
		RackNone                   = 0x00FF,

		Rack1p5ml_105             = 0x0031,
		Rack1p5ml_70              = 0x0041,

		Rack1ml_Cool              = 0x0042,
		Rack4ml_Cool              = 0x0043,

		RackMTP96_Cool            = 0x0044,

		RackMTP384_Cool           = 0x0045,

		RackDeepWell96_Cool       = 0x0046,

		RackDeepWell384_Cool      = 0x0047,

		MP1p5ml                   = 0x0053,

		MPMTP96                   = 0x0054,

		MPMTP384                  = 0x0055,

		MPDWP96                   = 0x0056,

		MPDWP384                  = 0x0057,

		MPNone                    = 0x00FC,

		iSeries1ml                = 0x0051,

		iSeries4ml                = 0x0052,

		/// <summary>
		/// 装着ラックとして使用されるラックコード
		/// </summary>
		ChangerRack				  = 0x0048,

		Control                   = 0x03E8
	}
}
