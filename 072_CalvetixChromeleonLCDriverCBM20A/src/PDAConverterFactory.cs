/*
 * Builds PDA converter collections in both directions, from DDK to UC and from UC to DDK. Each
 * direction starts with the converters that a MapConverterFactory generates from the PDA map file,
 * appends three custom converters for acquisition, step and response, and wraps the result in a
 * ConverterCollection. The map factory is made once in the constructor and reused by every call.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;

using Calvetix.UniversalControl.ProcessInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.MethodOperator
{
    public class PDAConverterFactory : IConverterFactory
    {
        private MapConverterFactory _mapConverterFactory;
        public PDAConverterFactory()
        {
            // The bare file name is passed on as given, and no directory is joined to it here.
            var mapPath = "PDA_MethodPropertyMap.xml";
            _mapConverterFactory = new MapConverterFactory(mapPath, new EnumValueTableFactory());
        }

        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCProcessIFBase descriptions)
        {
            var ruid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            var converters = _mapConverterFactory.CreateDDKtoUCConverters(deviceSettings, idsForSymbolStep, descriptions);

            //CreateDDK形式でDictionary化しないCustomConverter
            converters.Add(new DDKtoUC_PDAAcquisition(deviceSettings));
            // The custom converters are appended after the map-generated ones, so they come last
            // in the collection.
            converters.Add(new DDKtoUC_PDAStep(deviceSettings));
            converters.Add(new DDKtoUC_PDAResponse(deviceSettings));

            return new ConverterCollection(converters);
        }

        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCProcessIFBase descriptions)
        {
            var ruid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            // This direction is driven by the key-value ID list rather than the symbol-step list
            // used for DDK to UC.
            var converters = _mapConverterFactory.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, descriptions);

            //CreateDDK形式でDictionary化しないCustomConverter
            converters.Add(new UCtoDDK_PDAAcquisition(deviceSettings, true));
            converters.Add(new UCtoDDK_PDAStep(deviceSettings));
            converters.Add(new UCtoDDK_PDAResponse(deviceSettings));

            return new ConverterCollection(converters);
        }
    }
}
