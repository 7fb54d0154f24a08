/*
 * Produces one XElement; it takes no arguments, so implementations supply their own content.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// XML生成を行うクラス。
    /// </summary>        
    public interface IXElementFactory
    {
        XElement CreateXElement();
    }
}
