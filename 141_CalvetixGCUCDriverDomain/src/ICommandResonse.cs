namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンドに対するResponse情報を表します。</summary>
    public interface ICommandResponse
    {
        /// <summary>対応するコマンドのIDを取得します。</summary>
        string GetID();

        /// <summary>デバイスから受信したResponseXMLを取得します。</summary>
        string ToXML();
    }

    /// <summary>コマンドに対して結果情報を持つResponseを表します。</summary>
    public interface ICommandResponseData : ICommandResponse
    {
        /// <summary>結果情報を含むXML文字列を取得します。</summary>
        string GetDataXML();
    }
}
