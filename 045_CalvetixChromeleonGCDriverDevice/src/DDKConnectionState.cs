using System.Diagnostics.CodeAnalysis;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// 接続状態
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    public enum DDKConnectionState
    {
        /// <summary>
        /// 接続していない
        /// </summary>
        Offline,
        /// <summary>
        /// 接続中
        /// </summary>
        Connecting,
        /// <summary>
        /// 接続済み
        /// </summary>
        Online,
        /// <summary>
        /// 切断中
        /// </summary>
        Disconnecting,
    }
}
