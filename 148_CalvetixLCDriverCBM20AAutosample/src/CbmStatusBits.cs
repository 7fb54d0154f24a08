using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    // Controller status bits the autosampler reads from the monitor block (LMON). Where LMON has
    // the bit it is used; the others are chosen (no source gives them) and marked so.
    internal static class STATUS1
    {
        public const uint ExpFpgaErr = LMON.STATUS1_ERROR;
        public const uint MeasPrg = LMON.STATUS1_RUN;
    }

    internal static class STATUS2
    {
        public const uint MemLock = 0x00000100;          // chosen
    }

    internal static class STATUS3
    {
        public const uint WAIT_SWITCH_V_INJ = 0x00000001; // chosen
        public const uint WASHING = 0x00000002;           // chosen
    }

    internal static class SILST
    {
        public const uint INJECTION = LMON.SILST_INJECT;
        public const uint PRETREATMENT = LMON.SILST_TRANSMIT;
    }

    /// <summary>Rack position IDs of the multiplate sampler (six plate racks and the standard rack); chosen.</summary>
    internal enum MPRackID : byte
    {
        Rack1 = 1,
        Rack2 = 2,
        Rack3 = 3,
        Rack4 = 4,
        Rack5 = 5,
        Rack6 = 6,
        STD = 7
    }
}
