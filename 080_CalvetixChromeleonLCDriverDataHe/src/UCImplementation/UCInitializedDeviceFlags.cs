/*
 * Holds three device initialization flags. Each factory sets at most one of them: NormalRun clears
 * all, ShutDownRun sets only Shutdown, and PreviewRun sets only Preview. BaselineCheck can be set
 * only through the constructor or the setter.
 */
#pragma warning disable 1591

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    using Calvetix.UniversalControl.DataInterfaces;

    public class UCInitializedDeviceFlags : IUCInitializeDeviceFlags
    {
        public bool BaselineCheck
        {
            get; set;
        }

        public bool Preview
        {
            get; set;
        }

        public bool Shutdown
        {
            get; set;
        }

        /// <summary>
        /// Arguments are in the order baseline check, preview, shutdown. For example, (false, true,
        /// false) is what PreviewRun builds.
        /// </summary>
        public UCInitializedDeviceFlags(bool baselineCheckFlag, bool previewFlag, bool shutdownFlag)
        {
            this.BaselineCheck = baselineCheckFlag;
            this.Preview = previewFlag;
            this.Shutdown = shutdownFlag;
        }

        public static UCInitializedDeviceFlags NormalRun()
        {
            return new UCInitializedDeviceFlags(false, false, false);
        }

        public static UCInitializedDeviceFlags ShutDownRun()
        {
            return new UCInitializedDeviceFlags(false, false, true);
        }

        public static UCInitializedDeviceFlags PreviewRun()
        {
            return new UCInitializedDeviceFlags(false, true, false);
        }
    }
}
