/*
 * Five log categories, ordered from Abort (most severe) down to Debug.
 */
namespace Calvetix.ChromeleonDriver.Infrastructure
{
    /// <summary>
    /// ドライバの動作ログに出すカテゴリを表す
    /// </summary>
    public enum EAuditLevel
    {
        Abort,
        Error,
        Warning,
        Message,
        Debug,
    }
}
