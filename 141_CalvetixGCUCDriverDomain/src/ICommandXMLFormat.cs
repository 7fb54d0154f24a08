namespace Calvetix.GCUCDriverDomain
{
    /// <summary>コマンドのXML情報を取り扱うフォーマットの共通インターフェイスです。</summary>
    public interface ICommandXMLFormat
    {
    }
}
