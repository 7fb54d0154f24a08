/*
 * Builds a device's property values from the method stages, as internal values or as DDK values. A
 * flag chooses whether defaults are filled in.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IPropertyValueFactory: IPropertyValueFactoryUC
    {
        List<IPropertyValueInternal> CreateByStages(DeviceInformation deviceInformation,  IStageCollection stages, bool needFillByDefault);
        List<DDKPropertyValueInternal> CreateDDKValueByStages(DeviceInformation deviceInformation,  IStageCollection stages, bool needFillByDefault);
   }
}
