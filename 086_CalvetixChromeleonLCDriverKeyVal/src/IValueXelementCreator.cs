/*
 * Value that converts to an XElement and can be rebuilt from one, with the Try form reporting
 * success as a boolean.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    public interface IValueXelementCreator : IValueAbstruct
    {
        XElement CreateXElement();
        bool TryCreateChanged(XElement element, out IValueAbstruct result);
    }
}
