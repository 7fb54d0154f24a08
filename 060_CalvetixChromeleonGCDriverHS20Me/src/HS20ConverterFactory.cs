/*
 * Builds the converter collections that translate method properties in both directions between the
 * DDK and UC sides, leaving most of the work to a MapConverterFactory built from a property map
 * file. Both Create methods share that one map factory. The UC-to-DDK direction appends one more
 * converter, UCtoDDK_SamplerInject, after the map-generated converters, so its fixed inject and
 * wait values come after whatever the map produces.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.DataConverter;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.HS20MethodOperator
{
    public class HS20ConverterFactory : IConverterFactory
    {
        //***********************************
        //*Private Fields
        //***********************************
        MapConverterFactory _mapConverterFactory;
        //***********************************
        //*Constructors
        //***********************************
        public HS20ConverterFactory(string packageKey)
        {
            string converterName = "MethodPropertyMap.xml";//XML置き場から取得してくる
            // The map factory is built once per instance, and both Create methods below reuse it.
            _mapConverterFactory = new MapConverterFactory(converterName, new EnumValueTableFactory());
        }

        //***********************************
        //*Public Methods
        //***********************************

        //DDKtoUC
        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> converters = _mapConverterFactory.CreateDDKtoUCConverters(deviceSettings, idsForSymbolStep, descriptions);

            return new ConverterCollection(converters);
        }


        //UCtoDDK
        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID deviceUID = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> converters = _mapConverterFactory.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, descriptions);

            // Added last, after the map converters, and bound to the same unit ID and device order
            // as the map converters.
            converters.Add(new UCtoDDK_SamplerInject(deviceUID));

            return new ConverterCollection(converters);
        }

    }

}
