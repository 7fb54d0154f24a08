/*
 * Value with its own XML form: it builds an XElement and can try to create a changed value from
 * one.
 */
using System.Xml.Linq;

namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// XMLにする際に特別な表現を使わせるインターフェイス
    /// </summary>
    public interface IValueXelementCreator : IValueAbstruct
    {
        XElement CreateXElement();

        bool TryCreateChanged( XElement element, out IValueAbstruct result );
    }
}
