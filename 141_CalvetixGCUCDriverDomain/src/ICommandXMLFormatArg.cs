/*
 * Builds and parses command XML for commands that carry an argument value.
 */
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverDomain
{
    /// <summary>引数を持つコマンドに対するXML情報を取り扱うフォーマットを提供するインターフェイスです。 </summary>
    /// <remarks>コマンドを作成/コマンドを解析する機能を持ちます。</remarks>
    public interface ICommandXMLFormatArg : ICommandXMLFormat
    {
        /// <summary>
        /// Serializes the given value into command XML.
        /// </summary>
        string CreateXML(IValueXelementCreator value);
        /// <summary>
        /// Parses commandXML into an argument value, given a default value.
        /// </summary>
        IValueAbstruct GetValue(IValueXelementCreator defaultValue, string commandXML);
    }
}
