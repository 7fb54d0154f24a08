using System.Collections.Generic;

namespace Calvetix.LCDriver.VirtualMode
{
    /// <summary>
    /// システムコンフィグ画面で設定する、ローカルモジュールを定義する情報を管理する
    /// </summary>
    public class VirtualSystemConfiguration
    {
        /// <summary>
        /// システム名
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// 各ポートの情報（キーはシステムコントローラのタイプ）
        /// </summary>
        public Dictionary<int, List<PortInformation>> PortList { get; set; }

        /// <summary>
        /// ポートの情報
        /// </summary>
        public class PortInformation
        {
            /// <summary>
            /// ポート名称
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// ポート数
            /// </summary>
            public int Limit { get; set; }

            /// <summary>
            /// 接続可能モジュールID
            /// </summary>
            public List<int> ConnectableModuleID { get; set; }
        }
    }
}
