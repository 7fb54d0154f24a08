/*
 * Builds ID-renaming converters from a list of PropertyIDMap entries, loaded through XMLStore from
 * a file under the driver folder. For a device, only entries whose ModuleID matches the device's
 * module ID are used, and the device order is inserted into each DDK ID. DDK-to-RC converters
 * rename a DDK ID to the entry's RCID, and RC-to-DDK converters do the reverse. The Create methods
 * wrap each list in a ConverterCollection.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.DataConverter
{
    public class MapConverterFactory : IConverterFactory
    {
        private List<PropertyIDMap> _map = new List<PropertyIDMap>();

        public MapConverterFactory(string instrumentName, string mapFileName)
        {
            var store = new XMLStore(instrumentName);
            var filePath = PathCreator.GetUnderDriverFolder(mapFileName);
            var map = store.Load<List<PropertyIDMap>>(filePath);
            // If loading yields null, the map stays empty and every factory method returns no
            // converters.
            if (map != null)
            {
                _map = map;
            }
        }

        public List<IPropertyConverter> CreateDDKtoRCConverters(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForSymbolStep)
        {
            var results = new List<IPropertyConverter>();

            var moduleID = deviceUID.GetModuleID();

            var correspondings = GetCorrespondings(moduleID);
            var deviceOrder = deviceUID.GetDeviceOrder();

            foreach (var oneMap in correspondings)
            {
                // Each symbol-step ID loses its first dot-separated segment before it is compared
                // with DDKName, so Pump1.Flow compares as Flow. An ID with no dot gives null and
                // never matches.
                if (idsForSymbolStep.Exists(one => { return PropertyIDCreator.CreatePropertyNameWithTime(one) == oneMap.DDKName; }))
                {
                    // The converter's own ID and its target are both the DDK ID built from the
                    // entry and the device order. For example, module Pump, order 1 and DDKName
                    // Flow give Pump1.Flow.
                    IPropertyConverter converter = new ChangeIDConverter(oneMap.GetDDKID(deviceOrder), oneMap.GetDDKID(deviceOrder), oneMap.RCID);
                    results.Add(converter);
                }
            }
                        
           return results;
        }

        public ConverterCollection CreateDDKtoRC(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForSymbolStep)
        {
            var converters = CreateDDKtoRCConverters(deviceUID, idsForSymbolStep);

            return new ConverterCollection(converters);
        }

        public List<IPropertyConverter> CreateRCtoDDKConverters(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            var results = new List<IPropertyConverter>();

            var moduleID = deviceUID.GetModuleID();

            var correspondings = GetCorrespondings(moduleID);
            var deviceOrder = deviceUID.GetDeviceOrder();

            foreach (var oneMap in correspondings)
            {
                // RC IDs are matched exactly, with no handling of a TimeProgram prefix.
                if (idsForKeyValue.Exists(one => { return one == oneMap.RCID; }))
                {
                    IPropertyConverter converter = new ChangeIDConverter(oneMap.RCID, oneMap.RCID, oneMap.GetDDKID(deviceOrder));
                    results.Add(converter);
                }
            }

            return results;
        }

        public ConverterCollection CreateRCtoDDK(Calvetix.ChromeleonDriver.AbstructInstrument.ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            var converters = CreateRCtoDDKConverters(deviceUID, idsForKeyValue);

            return new ConverterCollection(converters);
        }


        private List<PropertyIDMap> GetCorrespondings(string moduleID)
        {
            // Several entries for the same module each give a converter when their ID is
            // requested.
            var correspondings = _map.FindAll(one => { return one.ModuleID == moduleID; });
            if (correspondings == null) { correspondings = new List<PropertyIDMap>(); }

            return correspondings;
        }
    }
}
