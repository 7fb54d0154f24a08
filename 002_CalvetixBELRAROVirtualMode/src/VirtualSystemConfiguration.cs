/*
 * Holds the settings that describe a local system: a name and a PortList that maps integer keys to
 * lists of PortInformation. Each entry gives a port name, a Limit and the module IDs that may
 * connect. The class only stores values. It does no checks and fills in no defaults, so PortList
 * stays null until it is assigned.
 */
using System.Collections.Generic;
namespace Calvetix.BELRARO.VirtualMode
{
    /// <summary>
    /// システムコンフィグ画面で設定する、ローカルモジュールを定義する情報を管理する
    /// </summary>
    public class VirtualSystemConfiguration
    {
        #region プロパティ

        #region SystemName
        /// <summary>
        /// システム名
        /// </summary>
        public string SystemName
        {
            get;
            set;
        }
        #endregion

        #region PortList
        /// <summary>
        /// 各ポートの情報
        /// </summary>
        public Dictionary<int, List<PortInformation>> PortList
        {
            // The class gives no meaning to the keys and does not check them.
            get;
            set;
        }
        #endregion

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

        #endregion
    }
}
