using System.Collections.Generic;

using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.AbstructInstrument;

using Calvetix.ChromeleonDriver.PDA.CustomConverters;

namespace Calvetix.ChromeleonDriver.PDA
{
    public class PDAConverterFactory : IConverterFactory
    {
        private MapConverterFactory _factory;
        public PDAConverterFactory(string instrumentName, string mapFileName)
        {
            this._factory = new MapConverterFactory(instrumentName, mapFileName);
        }

        public ConverterCollection CreateDDKtoRC(ModuleUniqueID deviceUID, List<string> idsForSymbolStep)
        {

            List<IPropertyConverter> converterList =
                _factory.CreateDDKtoRCConverters(deviceUID, idsForSymbolStep);

            // The PDA-specific converters are added after the map-based ones, and only for the
            // "PDA" module.
            if ("PDA" == deviceUID.GetModuleID())
            {
                // For convert from an ID to Rapid Control step.
                converterList.Add(new DDKtoRC_PDAStep(deviceUID, DDKtoRC_PDAStep.ID));

                // For convert symbol to polaruty.
                converterList.Add(new DDKtoRC_PDAPolarity(deviceUID, DDKtoRC_PDAPolarity.ID));

                // For convert from a response time in ms to as.
                converterList.Add(new DDKtoRC_PDAResponse(deviceUID, DDKtoRC_PDAResponse.ID));

                // For convert from a aquisition stop time in ms to min.
                converterList.Add(new DDKtoRC_PDAAcquisitionStopTime(deviceUID, DDKtoRC_PDAAcquisitionStopTime.ID));
            }

            return new ConverterCollection(converterList);
        }

        public ConverterCollection CreateRCtoDDK(ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            List<IPropertyConverter> converterList =
                _factory.CreateRCtoDDKConverters(deviceUID, idsForKeyValue);

            // Mirrors CreateDDKtoRC, so each PDA-specific conversion has a converter in both
            // directions.
            if ("PDA" == deviceUID.GetModuleID())
            {
                // For convert step to a ID.
                converterList.Add(new RCtoDDK_PDAStep(deviceUID, RCtoDDK_PDAStep.ID));

                // For convert polaruty to symbol.
                converterList.Add(new RCtoDDK_PDAPolarity(deviceUID, RCtoDDK_PDAPolarity.ID));

                // For convert from a response time in ms to as.
                converterList.Add(new RCtoDDK_PDAResponse(deviceUID, RCtoDDK_PDAResponse.ID));

                // For convert from a aquisition stop time in ms to min.
                converterList.Add(new RCtoDDK_PDAAcquisitionStopTime(deviceUID, RCtoDDK_PDAAcquisitionStopTime.ID));
            }
            return new ConverterCollection(converterList);
        }
    }
}
