using System;

namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// ActivityLog追加イベントに固有な情報を持つイベント引数です。
    /// </summary>
    public class AddActivityLogEventArgs : System.EventArgs
    {
        /// <summary>
        /// ログを取得・設定します。
        /// </summary>
        public string Log { get; set; }

        /// <summary>
        /// 英語のログを取得・設定します。
        /// </summary>
        public string EnLog { get; set; }

        /// <summary>
        /// AddActivityLogEventArgs クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="log">表示するログ。</param>
        /// <param name="enLog">表示する英語のログ。</param>
        public AddActivityLogEventArgs( string log, string enLog )
        {
            // Both texts are stored as given, with no null check, so a handler may receive null
            // for either the local log or the English log.
            this.Log = log;
            this.EnLog = enLog;
        }
    }
}
