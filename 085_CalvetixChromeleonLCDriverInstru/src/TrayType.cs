/*
 * Tray and rack layouts numbered zero to eighteen; TrayTypeExt maps each to its member name and
 * throws for any other value.
 */
namespace Calvetix.ChromeleonLCDriver.InstrumentDomain
{
	public enum TrayType
	{
		Rack_1p5ml_105 = 0,
		Rack_1p5ml_70 = 1,
		Rack_1ml_Cool = 2,
		Rack_4ml_Cool = 3,
		Rack_MTP96_Cool = 4,
		Rack_MTP384_Cool = 5,
		Rack_DeepWell96_Cool = 6,
		Rack_DeepWell384_Cool = 7,
		ChangerRack = 8,
		Plate_MTP96 = 9,
		Plate_DWP96 = 10,
		Plate_1p5ml = 11,
		Plate_MTP384 = 12,
		Plate_DWP384 = 13,
		Plate_1ml = 14,
		Plate_4ml = 15,
		Control = 16,
		DummyRack = 17,
		DummyTray = 18
	}
}
