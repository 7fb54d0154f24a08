using System.Runtime.InteropServices;

namespace GC2030HwErr
{
    /// <summary>
    /// Represents the units which comes to be required.
    /// </summary>
    [ComVisible(false)]
    public enum eErrorUnitType : short
    {
        /// <summary>
        /// No unit required
        /// </summary>
        NoUnit          = 0,
        /// <summary>
        /// The celsius temperature is required as a unit.
        /// </summary>
        Temperature     = 1,
        /// <summary>
        /// The pressure is required as a unit.
        /// </summary>
        Press           = 2,
        /// <summary>
        /// The flow rate of gas is required as a unit.
        /// </summary>
        Flow            = 3,
        /// <summary>
        /// The intensity of a signal (It is mainly used in a detector.) is required as a unit.
        /// </summary>
        Intensity       = 4,
        /// <summary>
        /// The time using a minute as a unit is required.
        /// </summary>
        Minutes         = 5,
        /// <summary>
        /// The time using the hour as a unit is required.
        /// </summary>
        Hour            = 6,
        /// <summary>
        /// Voltage is required as a unit.
        /// </summary>
        Voltage         = 7,
        /// <summary>
        /// A cycle is required as a unit.
        /// </summary>
        Times           = 8,
        /// <summary>
        /// Voltage using the millivolt unit is required.
        /// </summary>
        Voltage_Milli   = 9
    }
}
