namespace Calvetix.GCDriver.GCDriverExtension
{
    /// <summary>
    /// 親コンフィグ管理クラスへのアクセス インターフェースの共通基底
    /// （APC・ヘッドスペースの通知インターフェースがこれを継承する）
    /// </summary>
    public interface IParentConfig
    {
    }
}
