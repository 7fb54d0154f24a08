/*
 * A value converter for pressure programs that also reports pressure and rate decimal places,
 * which depend on the related candidate values.
 */
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;
namespace Calvetix.GCDriver.GC2030Method
{
    public interface IMetaDataDependentGCZPressPGMConvert : IMetaDataDependentValueConvert
    {
        int GetCurrentPressDecimalPlaces(List<IValueAbstruct> candidateRelatedValues);
        int GetCurrentRateDecimalPlaces(List<IValueAbstruct> candidateRelatedValues);
    }
}
