/*
 * Each member's number is set explicitly, so reordering the members keeps every status at its
 * value.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Property
{
    /// <summary>
    /// ヘッドスペースサンプラのステータス種別（StatusType プロパティの値 0..4）
    /// </summary>
    public enum EHSStatusType
    {
        NotConnected = 0,
        Standby = 1,
        Preparing = 2,
        Running = 3,
        Error = 4,
    }
}
