/*
 * Lists system IDs in the 0x1xxxx range, with low words banded: timers and power or ignite modes
 * at 0x00–0x07, pressure unit and digits at 0x10, compensation, trace rate, gas-saver link, LCD
 * and POff at 0x20–0x24, and LinkDeviceCode at 0x30.
 */
namespace Calvetix.TalleDex.GC2Def
{
    public enum ParamIDNCBM3_Sys
    {
        StartTime           = 0x10000,
        StopTime            = 0x10001,
        SleepTime           = 0x10002,
        FlowOffTime         = 0x10003,
        SystemOnMode        = 0x10004,

        PowerOnMode         = 0x10005,
        AutoZeroAfterRdy    = 0x10006,
        AutoIgnite          = 0x10007,

        PUnit               = 0x10010,
        PDigit              = 0x10011,

        AtmComp             = 0x10020,
        StatusTraceRate     = 0x10021,
        GasSaverAOClink     = 0x10022,

        LcdLightOffTime     = 0x10023,
        POff                = 0x10024,

        LinkDeviceCode      = 0x10030,

    }
}
