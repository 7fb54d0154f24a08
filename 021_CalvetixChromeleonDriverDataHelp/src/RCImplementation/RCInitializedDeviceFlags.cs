/*
 * Holds three device-initialization flags as settable properties, with factory methods for common
 * combinations.
 */
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCInitializedDeviceFlags : IUCInitializeDeviceFlags
    {
        public bool BaselineCheck { get; set; }
        public bool Preview { get; set; }
        public bool Shutdown { get; set; }

        public RCInitializedDeviceFlags(bool baselineCheckFlag, bool previewFlag,
                                                    bool shutdownFlag)
        {
            this.BaselineCheck = baselineCheckFlag;
            this.Preview = previewFlag;
            this.Shutdown = shutdownFlag;
        }

        /// <summary>
        /// All three flags are false.
        /// </summary>
        public static RCInitializedDeviceFlags NormalRun()
        {
            return new RCInitializedDeviceFlags(false, false, false);
        }

        /// <summary>
        /// Only Shutdown is set.
        /// </summary>
        public static RCInitializedDeviceFlags ShutDownRun()
        {
            return new RCInitializedDeviceFlags(false, false, true);
        }

        /// <summary>
        /// Only Preview is set. No factory sets BaselineCheck, so that flag needs the constructor
        /// or the setter.
        /// </summary>
        public static RCInitializedDeviceFlags PreviewRun()
        {
            return new RCInitializedDeviceFlags(false, true, false);
        } 
    }
}
