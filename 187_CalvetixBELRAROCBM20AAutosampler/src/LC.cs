namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// Codes of the sampler's racks and plates as the controller reports them (the same numbers as
    /// NeedleStrokeRackData.EnumRackType and the multi-plate codes of SILUtil.GetRackCode_30ACMP).
    /// </summary>
    internal static class LC
    {
        internal enum RackCode
        {
            NOT_MATCH = -1,         // no rack matches the settings
            Rack1P5_96 = 0x31,      // 1.5 mL vial rack (105 vials)
            Rack1P5_96_COOL = 0x41, // 1.5 mL vial rack, cooled (70 vials)
            Rack1_4 = 0x42,         // 1 mL vial rack, cooled
            Rack4 = 0x43,           // 4 mL vial rack, cooled
            MTP96 = 0x44,
            MTP384 = 0x45,
            DWP96 = 0x46,
            DWP384 = 0x47,
            NONE = 0xFF,
            Rack1_MP = 0x53,        // multi-plate: 1.5 mL vial rack
            MTP96_MP = 0x54,
            MTP384_MP = 0x55,
            DWP96_MP = 0x56,
            DWP384_MP = 0x57,
            NONE_MP = 0xFC,
        }
    }
}
