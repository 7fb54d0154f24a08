using System.Runtime.InteropServices;

namespace GC2030HwErr
{
    /// <summary>
    /// Represents the error level of instrument trouble.
    /// </summary>
    [ComVisible(false)]
    public enum eErrorLevel : short
    {
        /// <summary>
        /// No specification.
        /// </summary>
        NotDefined  = 0,
        /// <summary>
        /// A little caution.
        /// </summary>
        Warning     = 1,
        /// <summary>
        /// There is serious trouble in the equipment.
        /// </summary>
        Error       = 2,
        /// <summary>
        /// Sudden serious trouble with equipment.
        /// </summary>
        Fatal       = 3,
        /// <summary>
        /// A notice only; no trouble with the equipment.
        /// </summary>
        Message     = 4
    }
}
