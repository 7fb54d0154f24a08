/*
 * Converts DDK property values into UC values; ConverterID names the conversion and the result is
 * a PropertyConvertResult.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IPropertyConverter
	{
		string ConverterID { get; }

		List<PropertyValueId> GetTargetPropertyIDs(); // この変換に必要なプロパティID
		
		PropertyConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, bool isEditor); // 必要なプロパティを使用して変換
	}
}
