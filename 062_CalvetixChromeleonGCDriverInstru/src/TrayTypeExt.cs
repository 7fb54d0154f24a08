/*
 * Gives each listed TrayType a fixed text identifier. The strings are literals, so they stay the
 * same even if an enum member is renamed. Any value without a case, such as an integer cast to
 * TrayType, throws ArgumentOutOfRangeException.
 */
using System;

namespace Calvetix.ChromeleonGCDriver.InstrumentDomain
{
    public static class TrayTypeExt
    {
        public static string ToStringExt(this TrayType e)
        {
            // Each returned text equals the member's current name; for example,
            // TrayType.Plate_MTP96 gives "Plate_MTP96".
            switch (e)
            {
                case TrayType.Rack_1p5ml_105:
                    return "Rack_1p5ml_105";
                case TrayType.Rack_1p5ml_70:
                    return "Rack_1p5ml_70";
                case TrayType.Rack_1ml_Cool:
                    return "Rack_1ml_Cool";
                case TrayType.Rack_4ml_Cool:
                    return "Rack_4ml_Cool";
                case TrayType.Rack_MTP96_Cool:
                    return "Rack_MTP96_Cool";
                case TrayType.Rack_MTP384_Cool:
                    return "Rack_MTP384_Cool";
                case TrayType.Rack_DeepWell96_Cool:
                    return "Rack_DeepWell96_Cool";
                case TrayType.Rack_DeepWell384_Cool:
                    return "Rack_DeepWell384_Cool";
                case TrayType.ChangerRack:
                    return "ChangerRack";
                case TrayType.Plate_MTP96:
                    return "Plate_MTP96";
                case TrayType.Plate_DWP96:
                    return "Plate_DWP96";
                case TrayType.Plate_1p5ml:
                    return "Plate_1p5ml";
                case TrayType.Plate_1ml:
                    return "Plate_1ml";
                case TrayType.Plate_4ml:
                    return "Plate_4ml";
                case TrayType.Plate_MTP384:
                    return "Plate_MTP384";
                case TrayType.Plate_DWP384:
                    return "Plate_DWP384";
                case TrayType.Control:
                    return "Control";
                case TrayType.DummyRack:
                    return "DummyRack";
                case TrayType.DummyTray:
                    return "DummyTray";
                default:
                    throw new ArgumentOutOfRangeException("e");
            }
        }
    }
}
