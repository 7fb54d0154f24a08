namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンドに対してシステムチェックを表すResponseを表します。</summary>
    public interface ICommandResponseSystemCheck : ICommandResponse
    {
        /// <summary>システムチェック結果レポートXMLを取得します</summary>
        string GetReportXML();
    }
}
