/*
 * Builds property converters between DDK ids and UC ids from an XML map of PropertyIDMap rows,
 * which is loaded once in the constructor. For a device, the rows are filtered by its unit id and
 * then by the ids the caller requests. Each row's UC id is resolved through the process's "method"
 * resource descriptions. When that succeeds, an enum table from the injected factory is attached
 * to the ChangeIDConverter; otherwise the table is null. The DDK-to-UC and UC-to-DDK builders
 * differ in how they match requested ids and in the argument order and flag they pass to
 * ChangeIDConverter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;


namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    public class MapConverterFactory : IConverterFactory
    {
        /// <summary>
        /// When the XML store returns null, _map stays empty and every builder returns an empty
        /// list.
        /// </summary>
        public MapConverterFactory(string mapFileName, IEnumValueTableFactory enumValueTableFactory)
        {
            _enumValueTableFactory = enumValueTableFactory;
            XMLStore store = new XMLStore();
            string path = PathCreator.GetUnderDriverFolder(mapFileName);
            List<PropertyIDMap> readedMap = store.Load<List<PropertyIDMap>>(path);
            if (null != readedMap)
                _map = readedMap;
        }

        public List<IPropertyConverter> CreateDDKtoUCConverters(IDeviceSettings deviceSettings , List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            // The unit id selects the map rows. The device order is appended to the module id to
            // form each DDK id.
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyConverter> result = new List<IPropertyConverter>();
            string unitID = uid.GetUnitID();
            List<PropertyIDMap> corresponding = this.GetCorrespondings(unitID);
            int deviceNumber = uid.GetDeviceOrder();
            foreach(PropertyIDMap oneMap in corresponding)
            {
                {
                    // The DDK direction compares each requested symbol id with its first dotted
                    // segment removed. For example, "Pump1.Flow" becomes "Flow" and matches a
                    // DDKName of "Flow". An id with no dot gives null and matches nothing.
                    bool exists = idsForSymbolStep.Exists( one => PropertyIDCreator.CreatePropertyNameWithTime(one) == oneMap.DDKName);
                    if (!exists)
                        continue;
                }
                // A separate resolution of the dotted UC id against the method resources is done
                // for each matching row.
                IUCKeyIdentification identification = GetIdentification(processIF,oneMap.UCID);

                // For example, a ModuleID of "Pump", device order 1 and a DDKName of "Flow" give
                // "Pump1.Flow".
                string convertedID = oneMap.GetDDKID(deviceNumber);

                if (null == identification)
                {
                    // The UC id could not be resolved, so no enum table is attached.
                    result.Add(new ChangeIDConverter(convertedID, convertedID, oneMap.UCID, null, true));
                }
                else
                {
                    // The table is created from the module id, the resolved identification's own
                    // ID and the identification itself.
                    IEnumValueTable table = _enumValueTableFactory.Create(uid, identification.ID, identification);
                    result.Add(new ChangeIDConverter(convertedID, convertedID, oneMap.UCID, table, true));
                }
                
            }
            return result;
        }
        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings , List<string> idsForSymbolStep, IUCProcessIFBase processIF)
        {
            return new ConverterCollection(this.CreateDDKtoUCConverters(deviceSettings, idsForSymbolStep, processIF));
        }

        public List<IPropertyConverter> CreateUCtoDDKConverters(IDeviceSettings deviceSettings , List<string> idsForKeyValue, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            List<IPropertyConverter> result = new List<IPropertyConverter>();
            string unitID = uid.GetUnitID();
            List<PropertyIDMap> corresponding = this.GetCorrespondings(unitID);
            int deviceNumber = uid.GetDeviceOrder();
            foreach(PropertyIDMap oneMap in corresponding)
            {
                // The UC direction matches requested ids against UCID exactly, without any prefix
                // stripping.
                bool exists = idsForKeyValue.Exists( one => one == oneMap.UCID);
                if (!exists) continue;
                IUCKeyIdentification identification = GetIdentification(processIF,oneMap.UCID);

                string convertedID = oneMap.GetDDKID(deviceNumber);
                if (null == identification)
                {
                    // Compared with the DDK builder, the UC id now comes first and the DDK id
                    // third, and the flag is false.
                    result.Add( new ChangeIDConverter(oneMap.UCID, oneMap.UCID,  convertedID, null, false));
                }
                else
                {
                    IEnumValueTable table = _enumValueTableFactory.Create(uid, identification.ID, identification);
                    result.Add(new ChangeIDConverter(oneMap.UCID, oneMap.UCID, convertedID, table, false));
                }
            }
            return result;
        }

        private IUCKeyIdentification GetIdentification(IUCProcessIFBase processIF, string ucID)
        {
            // The method resource description is fetched again on every call. It is null when
            // processIF is not a resources provider.
            IUCResourceDescriptions method = CreateMethodResourceDescription(processIF);
            if (null == method)
                return null;

            // A dotted UC id such as "A.B.C" is resolved as follows: "A" is looked up at the top
            // level, then "B" and "C" are each searched among the Entries of the node found
            // before.
            List<string> ids = ucID.Split('.').ToList();
            string first = ids.FirstOrDefault();
            // An empty id, or one starting with a dot, cannot be resolved.
            if (string.IsNullOrEmpty(first))
                return null;
            // Remove drops the first occurrence, which is index 0, so a repeated name later in the
            // path stays.
            ids.Remove(first);

            IUCKeyIdentification result = method.GetResourceDescription(first);
            
            foreach(string id_element in ids)
            {
                IUCKeyIdentificationCollection keyIdentificationCollection = result as IUCKeyIdentificationCollection;
                // Returns null when an intermediate node is not a collection, including when the
                // previous lookup found nothing, because "as" on null gives null.
                if (null == keyIdentificationCollection)
                    return null;
                // FirstOrDefault gives null when no entry has this ID. That null is returned
                // directly on the last step, or caught by the check above on the next one.
                result = keyIdentificationCollection.Entries.FirstOrDefault( one => one.ID == id_element);
            }
            return result;
        }

        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings , List<string> idsForKeyValue, IUCProcessIFBase processIF)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);
            return new ConverterCollection(this.CreateUCtoDDKConverters(deviceSettings, idsForKeyValue, processIF));
        }

        private List<PropertyIDMap> GetCorrespondings(string moduleID)
        {
            // Matches ModuleID exactly and keeps the rows in the order the map file lists them.
            List<PropertyIDMap> hit = _map.FindAll( one => one.ModuleID == moduleID);
            if (null == hit)
                hit = new List<PropertyIDMap>();
            return hit;
        }

        /// <summary>
        /// Returns the matching map rows themselves, with no converters built and no resource
        /// lookup.
        /// </summary>
        public List<PropertyIDMap> CreateUCtoDDKIDConverters(ModuleUniqueID deviceUID, List<string> idsForKeyValue)
        {
            List<PropertyIDMap> result = new List<PropertyIDMap>();
            string unitID = deviceUID.GetUnitID();
            List<PropertyIDMap> corresponding = this.GetCorrespondings(unitID);
            int deviceNumber = deviceUID.GetDeviceOrder();
            
            foreach(PropertyIDMap oneMap in corresponding)
            {
                bool exists = idsForKeyValue.Exists( one => one == oneMap.UCID);
                if (!exists) continue;
                result.Add(oneMap);
            }
            return result;
        }
        /// <summary>
        /// Asks the provider for its "method" resource interface. Returns null when processIF is
        /// not a provider, when no interface comes back, or when it is not an
        /// IUCResourceDescriptions.
        /// </summary>
        public static Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions CreateMethodResourceDescription(Calvetix.UniversalControl.ProcessInterfaces.IUCProcessIFBase processIF)
        {
            var resourcesProvider = processIF as Calvetix.UniversalControl.ResourceInterfaces.IUCResourcesProvider;
            if (resourcesProvider == null)
                return null;

            Calvetix.UniversalControl.ResourceInterfaces.IUCResources result;
            resourcesProvider.GetResourceInterface("method", out result);

            var description = result as Calvetix.UniversalControl.ResourceInterfaces.IUCResourceDescriptions;
            if (result == null || description == null)
                return null;

            return description;
        }

        private IEnumValueTableFactory _enumValueTableFactory;
        /// <summary>
        /// Starts empty and is replaced only when the XML load in the constructor succeeds.
        /// </summary>
        private List<PropertyIDMap> _map = new List<PropertyIDMap>();

    }
}
