/*
 * The hook that DriverLogger.LogMessage invokes with the level and message before writing.
 */
namespace Calvetix.ChromeleonDriver.Infrastructure
{
    /// <summary>
    /// ログ実行前に追加で実施する処理を表す
    /// </summary>
    public interface IActionBeforeLogging
    {
        void Execute(EAuditLevel auditlevel, string message);
    }
}
