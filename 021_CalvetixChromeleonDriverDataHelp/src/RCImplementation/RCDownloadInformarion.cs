/*
 * Carries the two download settings for IUCDownloadInfo. The private constructor forces creation
 * through the two factories, which differ only in DownloadOnly and both leave InjectionLocation
 * empty. The public setters still allow changes afterwards.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCDownloadInformarion : IUCDownloadInfo
    {
        
        public bool DownloadOnly { get; set; }

        public string InjectionLocation { get; set; }

        private RCDownloadInformarion(
            bool downloadOnly,
            string injectionLocation)
        {
            DownloadOnly = downloadOnly;
            InjectionLocation = injectionLocation;
        }

        public static RCDownloadInformarion ForDownloadOnly()
        {
            return new RCDownloadInformarion(true, "");
        }

        public static RCDownloadInformarion ForNormalRun()
        {
            return new RCDownloadInformarion(false, "");
        }
    }
}
