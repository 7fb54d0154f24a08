/*
 * Converts UC values into a UCConvertResult; the counterpart of IPropertyConverter, named by
 * ConverterID.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
	public interface IUCConverter
	{
		string ConverterID { get; }

		List<UCValueId> GetTargetPropertyIDs(); // この変換に必要なプロパティID

		UCConvertResult ConvertValues(List<IUCValueInternal> targetCollection); // 必要なプロパティを使用して変換
	}
}
