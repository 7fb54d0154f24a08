using System.Diagnostics.CodeAnalysis;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// ダミーデバイスの動作状態
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    public enum DDKRunState
    {
        /// <summary>
        /// アイドル
        /// </summary>
        Idle,
        /// <summary>
        /// 動作トリガー
        /// </summary>
        RunTriggered,
        /// <summary>
        /// 動作中
        /// </summary>
        Running,
    }
}
