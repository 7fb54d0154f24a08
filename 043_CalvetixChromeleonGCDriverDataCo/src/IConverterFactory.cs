/*
 * Declares the factory that MethodConverter uses to build converter collections for either
 * direction from device settings, the IDs to convert and the method resource descriptions.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public interface IConverterFactory
    {
        ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCResourceDescriptions descriptions);
        ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCResourceDescriptions descriptions);
    }


}
