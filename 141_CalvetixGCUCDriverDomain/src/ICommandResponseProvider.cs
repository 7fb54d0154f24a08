using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>Responseを解析できる機能インターフェイス情報です。</summary>
    public interface ICommandResponseProvider : ICommand
    {
        /// <summary>
        /// Responseを解析します。
        /// </summary>
        bool TryParseResponse(string responseXML, out ICommandResponse response);
    }
}
