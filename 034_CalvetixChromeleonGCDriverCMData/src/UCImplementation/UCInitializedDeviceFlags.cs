/*
 * Implements IUCInitializeDeviceFlags as three settable booleans, with factory methods for the
 * common run modes.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCInitializedDeviceFlags : IUCInitializeDeviceFlags
    {
        /// <summary>
        /// The arguments are positional booleans in the order baseline check, preview, shutdown, so
        /// swapping two of them compiles but changes the mode.
        /// </summary>
        public UCInitializedDeviceFlags(bool baselineCheckFlag, bool previewFlag, bool shutdownFlag)
        {
            this.BaselineCheck = baselineCheckFlag;
            this.Preview = previewFlag;
            this.Shutdown = shutdownFlag;
        }

        /// <summary>
        /// All three flags false.
        /// </summary>
        public static UCInitializedDeviceFlags NormalRun()
        {
            return new UCInitializedDeviceFlags(false, false, false);
        }

        /// <summary>
        /// Only Shutdown is set.
        /// </summary>
        public static UCInitializedDeviceFlags ShutDownRun()
        {
            return new UCInitializedDeviceFlags(false, false, true);
        }

        /// <summary>
        /// Only Preview is set; no factory sets BaselineCheck, so that flag needs the constructor
        /// or the setter.
        /// </summary>
        public static UCInitializedDeviceFlags PreviewRun()
        {
            return new UCInitializedDeviceFlags(false, true, false);
        }

        #region IUCInitializeDeviceFlags メンバ

        public bool BaselineCheck
        {
            get;
            set;
        }

        public bool Preview
        {
            get;
            set;
        }

        public bool Shutdown
        {
            get;
            set;
        }

        #endregion
    }
}
