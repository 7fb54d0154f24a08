/*
 * Defines the identifiers "1" to "8" for status UI driver requests and collects all eight in
 * DRIVER_REQUEST_IDENTIFERS.
 */
namespace Calvetix.GCUCDriver
{
    public class StatusUIDriverRequestID
    {
        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the values from
        /// this class at run time instead of copying them in when they compile.
        /// </summary>
        public static readonly string ONLINE_MODE = "1";
        public static readonly string IN_RUN = "2";
        public static readonly string METHOD_MODIFICATION = "3";
        public static readonly string METHOD_CALIBRATION = "4";
        public static readonly string DIRECTCONTROL_IN_NOTRUNNING = "5";
        public static readonly string DIRECTCONTROL_ANYTIME = "6";
        public static readonly string SYSTEM_ADMINISTRATOR = "7";
        public static readonly string INSTRUMENT_ADMINISTRATOR = "8";

        /// <summary>
        /// Lists all eight identifiers in ascending order; because the field is readonly only the
        /// array reference is fixed, not its contents.
        /// </summary>
        public static readonly string[] DRIVER_REQUEST_IDENTIFERS = {
                                                    ONLINE_MODE,
                                                    IN_RUN,
                                                    METHOD_MODIFICATION,
                                                    METHOD_CALIBRATION,
                                                    DIRECTCONTROL_IN_NOTRUNNING,
                                                    DIRECTCONTROL_ANYTIME,
                                                    SYSTEM_ADMINISTRATOR,
                                                    INSTRUMENT_ADMINISTRATOR};
    }
}	
