/*
 * Run states for an unconnected demo device, numbered from zero for not connected up to four.
 */
using System.Diagnostics.CodeAnalysis;

namespace Calvetix.ChromeleonGCDriver.DeviceControl
{
    /// <summary>
    /// 未接続時の実行状態を示す
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags")]
    public enum DemoRunStatus
    {
        NotConnected = 0,
        IDLE = 1,
        Preparing = 2,
        Running = 3,
        PerformTimeProgram = 4,
    }
}
