/*
 * Adds to IParentConfig a notification of which purpose an APC port serves.
 */
namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 親オブジェクトへのアクセス インターフェース
    /// </summary>
    public interface IParentConfigAPC : IParentConfig
    {
        void NotifyAPCPurpose(EExtAPCPort apcPort, EExtAPCPurpose apcPurpose);
    }
}
