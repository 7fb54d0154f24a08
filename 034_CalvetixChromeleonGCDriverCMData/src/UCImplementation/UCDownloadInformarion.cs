/*
 * Download settings created only through two factories: ForDownloadOnly sets DownloadOnly true and
 * ForNormalRun sets it false, both with an empty injection location.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCDownloadInformarion : IUCDownloadInfo
    {
        public bool DownloadOnly
        {
            get;
            set;
        }

        public string InjectionLocation
        {
            get;
            set;
        }

        /// <summary>
        /// Private, so the factories are the only way to create an instance; both properties stay
        /// settable after creation.
        /// </summary>
        private UCDownloadInformarion(bool downloadOnly, string injectionLocation)
        {
            DownloadOnly = downloadOnly;
            InjectionLocation = injectionLocation;
        }

        public static UCDownloadInformarion ForDownloadOnly()
        {
            return new UCDownloadInformarion(true, "");
        }

        public static UCDownloadInformarion ForNormalRun()
        {
            return new UCDownloadInformarion(false, "");
        }
    }
}
