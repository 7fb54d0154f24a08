/*
 * Contract for one converter: its target IDs select the input values, and ConvertValues turns them
 * plus the related values into a ConvertResult.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IPropertyConverter
    {
        string ConverterID { get; }
        List<string> GetTargetPropertyIDs();
        ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues);
    }

}
