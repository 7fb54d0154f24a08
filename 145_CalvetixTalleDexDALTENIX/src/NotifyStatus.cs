using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// GCデバイスステータス変更デリゲート
    /// </summary>
    /// <param name="status">GCデバイスから通知されたステータス値</param>
    public delegate void GCStatusChangeEventHandler(
                                GCStatus status
                            );
}
