/*
 * Builds and checks XML for commands identified only by their ID.
 */
namespace Calvetix.GCUCDriverDomain
{
    /// <summary>引数を持たないコマンドに対するXML情報を取り扱う機能を提供するインターフェイスです。 </summary>
    /// <remarks>コマンドを作成/コマンドを解析する機能を持ちます。</remarks>
    public interface ICommandXMLFormatNoArg : ICommandXMLFormat
    {
        /// <summary>
        /// Creates command XML from the command ID alone.
        /// </summary>
        string CreateXML(string commandID);
        /// <summary>
        /// Returns whether commandXML is valid for the given command ID.
        /// </summary>
        bool Validate(string commandID, string commandXML);
    }
}
