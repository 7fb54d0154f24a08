using System.Collections.Generic;
using System.Net;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// 仮想構成をシステム再構成時に表示される初期情報を定義するクラス
    /// </summary>
    public class InitializeInformation
    {
        /// <summary>
        /// システム再構成に表示しているIPアドレス
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// システム再構成に表示しているシステム構成
        /// </summary>
        public VirtualSystemConfiguration SystemConfiguration { get; set; }

        /// <summary>
        /// システム再構成ダイアログに表示するコントローラ内蔵のオプションの情報
        /// </summary>
        public InternalPortInformation InternalPortList { get; set; }

        /// <summary>
        /// システム再構成ウィンドウに表示するモジュール自動構成の情報
        /// </summary>
        public List<AddedModuleInformation> ModuleList { get; set; }

        /// <summary>
        /// システム再構成ダイアログに表示する初期自動構成情報
        /// </summary>
        public VirtualAutoConfigurationData InitialAutoConfiguration { get; set; }
    }
}
