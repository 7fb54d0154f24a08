using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    /// <summary>
    ///　工程配置情報
    /// </summary>
    public class UCCombinedConfigModuleInfo : IUCCombinedConfigModuleInfo
    {
        /// <summary>
        /// デバイス工程の情報
        /// </summary>
        public string ModuleConfiguration { get; set; }

        /// <summary>
        /// デバイスの工程に対して、機器IDを絞ったもの
        /// </summary>
        public string ModuleDeviceID { get; set; }
    }
}
