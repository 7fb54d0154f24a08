/*
 * Extends method data so that a method XML string can be resolved into a value.
 */
using Calvetix.GCKeyValueMetaData;
namespace Calvetix.GCUCDriverDomain
{
    /// <summary>FormMethodIDの文字列を使用して変更したXML文字列を取得する機能を持ったインターフェイスです。</summary>
    public interface IMethodDataXMLResolver : IMethodData {
        IValueAbstruct GetXMLResolved(string methodXML);
    }
}
