using Calvetix.GCDriver.GCLogging;

namespace Calvetix.GCDriver.HS10
{
    /// <summary>
    /// HS10 ドライバの標準ロガー。ロガー名 "Calvetix.GCLogger" の振る舞いは SETTINGS_FILE に記述される。
    /// </summary>
    public class HS10Logger : GCLogger
    {
        /// <summary>
        /// ロガーの振る舞いを記述したファイルの名前（引数メッセージのログにも渡される）
        /// </summary>
        public static readonly string SETTINGS_FILE = "Calvetix.GCDriver.NLog.dll.nlog";

        public HS10Logger() : base("Calvetix.GCLogger", SETTINGS_FILE) { }
    }
}
