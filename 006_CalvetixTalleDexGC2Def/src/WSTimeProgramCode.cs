/*
 * Gives 16-bit time-program codes whose high byte selects the group named by the members: 0x01
 * injector, 0x02 detector, 0x04 additional heater, 0x06 relay. The low byte picks the item within
 * that group.
 */
namespace Calvetix.TalleDex.GC2Def
{
    /// <summary>
    /// World server time program code.
    /// </summary>
    public enum WSTimeProgramCode : ushort
    {
        /// <summary>
        /// Not defined.
        /// </summary>
        NotDefined = 0,

        InjTemperature = 0x0101,

        Inj2ndTemperature = 0x0102,


        DetTemperature = 0x0201,

        DetPolarity = 0x0202,

        DetCurrent = 0x0203,

        DetPreTemperature = 0x0204,

        DetRange = 0x0205,


        AddHeaterTemperature = 0x0401,


        /// <summary>
        /// Each relay code is RelayBaseCode plus the relay number, for example 0x0600 + 16 = 0x0610
        /// for Relay16, and 0x0600 + 91 (0x5B) = 0x065B for Relay91.
        /// </summary>
        RelayBaseCode = 0x0600,

        Relay1 = 0x0601,

        Relay2 = 0x0602,

        Relay3 = 0x0603,

        Relay4 = 0x0604,

        Relay5 = 0x0605,

        Relay6 = 0x0606,

        Relay7 = 0x0607,

        Relay8 = 0x0608,

        Relay9 = 0x0609,

        Relay10 = 0x060A,

        Relay11 = 0x060B,

        Relay12 = 0x060C,

        Relay13 = 0x060D,

        Relay14 = 0x060E,

        Relay15 = 0x060F,

        Relay16 = 0x0610,

        Relay91 = 0x065B,

        Relay92 = 0x065C,

        Relay93 = 0x065D,

        Relay94 = 0x065E,

        /// <summary>
        /// Event, Stop and Start have high byte 0x00, so they fall outside every group band above.
        /// </summary>
        Event = 0x0016,

        Stop = 0x0003,

        Start = 0x0004
    }
}
