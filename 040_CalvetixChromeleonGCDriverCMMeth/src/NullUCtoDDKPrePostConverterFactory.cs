/*
 * Supplies no post-conversion steps: whatever device information, getters and factories are
 * passed, an empty list of post converters comes back, so callers run none.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class NullUCtoDDKPrePostConverterFactory : IUCtoDDKPostConverterFactory
    {
        public List<IUCtoDDKPostConverter> CreatePostConverter(DeviceInformation targetInfo, List<DeviceInformation> candidateInfos, List<MethodUIValueGetter> candidateGetters, List<IRelatedValueFactory> candidateFactories)
        {
            //何もしない
            return new List<IUCtoDDKPostConverter>();
        }

    }
}
