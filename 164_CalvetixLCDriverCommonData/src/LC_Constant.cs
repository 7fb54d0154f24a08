using Calvetix;
using Calvetix.LCDriver;

namespace Calvetix.LCDriver.CommonData {
    public class LC_Constant {
        /// <summary>
        /// Tolerance used when comparing double values
        /// </summary>
        public static readonly double DoubleEpsilon = 1e-6;

        /// <summary>
        /// The time until the cooling red lamp is turned off from the stop command is received
        /// </summary>
        public static readonly double DEFAULT_SYSTEMSTOPTIME = 1;
    }
}
