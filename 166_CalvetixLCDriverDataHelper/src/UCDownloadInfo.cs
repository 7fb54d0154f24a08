/*
 * Settable holder implementing IUCDownloadInfo with a download-only flag and an injection location
 * string.
 */
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    internal class UCDownloadInfo : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }
}
