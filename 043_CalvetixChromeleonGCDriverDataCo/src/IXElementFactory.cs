/*
 * Declares a single parameterless method that produces a LINQ to XML XElement.
 */
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
	public interface IXElementFactory
	{
		XElement CreateXElement();
	}
}
