/*
 * Converts both ways between a UC method XML string and internal property values.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IMethodConverter
	{
		MethodXMLResult ConvertToUCMethod(List<IPropertyValueInternal> srcCommandPropertyValues, bool isEditor);

		UCConvertOverallResult ConvertToPropertyValues(string methodXML);
	}
}
