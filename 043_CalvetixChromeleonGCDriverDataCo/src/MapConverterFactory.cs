/*
 * Builds converters from an ID map loaded from an XML file under the driver folder. Each map entry
 * ties a module ID, a device-side name and a key ID, and only entries whose module ID equals the
 * device's unit ID are considered. For values from the device, an entry is used when some
 * requested ID, reduced by CreatePropertyNameWithTime, equals its device-side name. For values
 * going to the device, an entry is used when a requested ID equals its key ID exactly. Each
 * matching entry yields a ChangeIDConverter between the key ID and the device ID for the device
 * order, with a value table when the dotted key ID resolves to a description.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using System.IO;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <summary>
    /// Convert from/to DDK and UC.
    /// </summary>
    /// <remarks>
    /// I can decide data types in "enum_on_ddk.xml" but I complete the process in this file,
    /// considering user may want to change.
    /// </remarks>
    public class MapConverterFactory : IConverterFactory
    {

        private IEnumValueTableFactory _enumValueTableFactory;
        /// <summary>
        /// Starts empty, so when Load returns null every Create method finds no entries and returns
        /// no converters.
        /// </summary>
        private List<PropertyIDMap> _map = new List<PropertyIDMap>();
        
        public MapConverterFactory(string mapFileName, IEnumValueTableFactory enumValueTableFactory)
        {
            _enumValueTableFactory = enumValueTableFactory;
            XMLStore store = new XMLStore();

            string loadPath = PathCreator.GetUnderDriverFolder(mapFileName);

            List<PropertyIDMap> loaded = store.Load<List<PropertyIDMap>>(loadPath);
            if(loaded != null)
            {
                _map = loaded;   
            }
        }

        public List<IPropertyConverter> CreateDDKtoUCConverters(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            
            List<IPropertyConverter> converters = new List<IPropertyConverter>();

            string unitId = uid.GetUnitID();

            // Filtering by unit ID means entries for other modules never produce converters, even
            // when their names match.
            List<PropertyIDMap> currentModuleCorresponding = this.GetCorrespondings(unitId);

            int deviceNumber = uid.GetDeviceOrder();
            foreach(var oneMap in currentModuleCorresponding)
            {
                //Target
                if(idsForSymbolStep.Exists(one => PropertyIDCreator.CreatePropertyNameWithTime(one) == oneMap.DDKName))
                {
                    IUCKeyIdentification identification = this.GetIdentification(descriptions, oneMap.UCID);
                    // The device ID is built from the entry's module ID, the device order and its
                    // device-side name, so one entry gives a different ID per device.
                    string ddkId = oneMap.GetDDKID(deviceNumber);
                    if(identification == null)
                    {
                        // The device ID is both converter ID and target ID, and the key ID becomes
                        // the result.
                        converters.Add(new ChangeIDConverter(ddkId, ddkId, oneMap.UCID, null, true));
                        continue;
                    }
                    IEnumValueTable enumValueTable = _enumValueTableFactory.Create(uid, identification.ID, identification);
                    converters.Add(new ChangeIDConverter(ddkId, ddkId, oneMap.UCID, enumValueTable, true));
                }
            }

            return converters;
        }


        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCResourceDescriptions descriptions)
        {
            List<IPropertyConverter> converters = CreateDDKtoUCConverters(deviceSettings, idsForSymbolStep, descriptions);
            return new ConverterCollection(converters);
        }


        /// <summary>
        /// Create instances needed to convert data from/to UC/DDK.
        /// </summary>
        public List<IPropertyConverter> CreateUCtoDDKConverters(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            
            
            List<IPropertyConverter> converters = new List<IPropertyConverter>();

            string unitId = uid.GetUnitID();

            List<PropertyIDMap> currentModuleCorresponding = this.GetCorrespondings(unitId);
            int deviceNumber = uid.GetDeviceOrder();

            foreach(var oneMap in currentModuleCorresponding)
            {
                //Target

                if(idsForKeyValue.Exists(one =>one == oneMap.UCID))
                {
                    IUCKeyIdentification identification = this.GetIdentification(descriptions, oneMap.UCID);
                     string ddkId = oneMap.GetDDKID(deviceNumber);
                    if(identification == null)
                    {
                        // The reverse of the other direction: the key ID is the target and the
                        // device ID is the result.
                        converters.Add(new ChangeIDConverter(oneMap.UCID, oneMap.UCID, ddkId, null, false));
                        continue;
                    }
                    IEnumValueTable enumValueTable = _enumValueTableFactory.Create(uid, identification.ID, identification);
                    converters.Add(new ChangeIDConverter(oneMap.UCID, oneMap.UCID, ddkId, enumValueTable, false));
                }
            }

            return converters;
        }

        /// <summary>
        /// Resolves a dotted key ID by walking nested collections. The first segment is looked up
        /// in the descriptions, then each later segment picks the entry with that ID among the
        /// current collection's entries. For "A.B.C" it fetches A, then B among A's entries, then C
        /// among B's entries. It returns null when the first segment is empty or a later segment
        /// has no collection to search.
        /// </summary>
        private IUCKeyIdentification GetIdentification(IUCResourceDescriptions descriptions, string ucID)
        {
            List<string> id_elemetns = ucID.Split('.').ToList();
            string driver_entry = id_elemetns.FirstOrDefault();

            if(string.IsNullOrEmpty(driver_entry)){return null;}
            
            // Remove drops only the first occurrence, so for "A.B.A" the walk still continues
            // through B and then A.
            id_elemetns.Remove(driver_entry);

            IUCKeyIdentification search_result = descriptions.GetResourceDescription(driver_entry);

            foreach(string id_element in id_elemetns)
            {
                IUCKeyIdentificationCollection cast_result = search_result as IUCKeyIdentificationCollection;
                if(cast_result == null){return null;}

                IUCKeyIdentification[] coll = cast_result.Entries;
                search_result = coll.FirstOrDefault(one => one.ID == id_element);
            }

            return search_result;
        }

        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> converters = this.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, descriptions);
            return new ConverterCollection(converters);
        }

        /// <remarks>
        /// Here has very specific implementation to function correctly in ChromeleonGCDriver environment.
        /// </remarks>
        private List<PropertyIDMap> GetCorrespondings(string moduleID)
        {
            // Module IDs are matched with ordinal, case-sensitive string equality.
            List<PropertyIDMap> corresponding = _map.FindAll(one => one.ModuleID == moduleID);
            if(corresponding == null)
            {
                corresponding = new List<PropertyIDMap>();
            }

            return corresponding;
        }

        /// <summary>
        /// Quick methods. Need create map only.
        /// </summary>
        public List<PropertyIDMap> CreateUCtoDDKIDConverters(ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            // Returns the matching map entries themselves rather than converters, using the same
            // module filter and exact key-ID match as CreateUCtoDDKConverters; no descriptions or
            // value tables are consulted.
            List<PropertyIDMap> maps = new List<PropertyIDMap>();

            string unitId = deviceUID.GetUnitID();

            List<PropertyIDMap> currentModuleCorresponding = this.GetCorrespondings(unitId);
            int deviceNumber = deviceUID.GetDeviceOrder();

            foreach(var oneMap in currentModuleCorresponding)
            {
                //Target

                if(idsForKeyValue.Exists(one =>one == oneMap.UCID))
                {
                    maps.Add(oneMap);
                }
            }
            return maps;
        }
    }
}
