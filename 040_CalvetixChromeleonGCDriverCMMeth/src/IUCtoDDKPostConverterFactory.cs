/*
 * Creates post converters for a target device from candidate devices, together with their value
 * getters and related value factories.
 */
using Calvetix.ChromeleonGCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IUCtoDDKPostConverterFactory
    {
        List<IUCtoDDKPostConverter> CreatePostConverter(DeviceInformation targetInfo, List<DeviceInformation> candidateInfos, List<MethodUIValueGetter> candidateGetters, List<IRelatedValueFactory> candidateFactories);
    }
}
