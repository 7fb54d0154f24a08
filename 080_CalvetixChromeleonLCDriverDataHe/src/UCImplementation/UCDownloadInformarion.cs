/*
 * Builds IUCDownloadInfo values through the two static factories, because the constructor is
 * private; both factories leave InjectionLocation as an empty string and differ only in the
 * DownloadOnly flag they set.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    /// <summary>
    /// IUCDownloadInfoのひな形クラス
    /// </summary>
    public class UCDownloadInformarion : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }

        public string InjectionLocation { get; set; }

        private UCDownloadInformarion( bool downloadOnly,string injectionLocation )
        {
            this.DownloadOnly = downloadOnly;
            this.InjectionLocation = injectionLocation;
        }

        public static UCDownloadInformarion ForDownloadOnly()
        {
            // Both properties keep public setters, so a caller can still change either value after
            // the factory returns.
            return new UCDownloadInformarion(true,"");
        }

        public static UCDownloadInformarion ForNormalRun()
        {
            return new UCDownloadInformarion(false, "");
        }   
    }
}
