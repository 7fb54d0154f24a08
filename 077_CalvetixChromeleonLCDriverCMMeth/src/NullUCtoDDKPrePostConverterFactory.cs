/*
 * Supplies no post converters: CreatePostConverter ignores every argument and returns a new empty
 * list, so a caller iterating the result runs no conversion.
 */
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public class NullUCtoDDKPrePostConverterFactory : IUCtoDDKPostConverterFactory
    {
        public List<IUCtoDDKPostConverter> CreatePostConverter(
            DeviceInformation targetInfo,
            List<DeviceInformation> candidateInfos,
            List<MethodUIValueGetter> candidateGetters,
            List<IRelatedValueFactory> candidateFactories)
        {
            return new List<IUCtoDDKPostConverter>();
        }
    }
}
