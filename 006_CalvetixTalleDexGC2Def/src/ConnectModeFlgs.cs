using System;

namespace Calvetix.TalleDex.GC2Def {
    /// <summary>
    /// 接続・接続モード
    /// </summary>
    [Flags]
    public enum ConnectModeFlgs {
        /// <summary>
        /// フラグなし
        /// </summary>
        NoFlag = 0,
        /// <summary>
        /// Configファイルの読み込みががまだ
        /// </summary>
        NoSetConf = 0x1,
        /// <summary>
        /// Configファイルを自動生成か？
        /// </summary>
        AutoConf = 0x2,
        /// <summary>
        /// オフライン
        /// </summary>
        OfflineMode = 0x4,
        /// <summary>
        /// デモ
        /// </summary>
        DemoMode = 0x8,
    }
}
