/*
 * Builds converters between UC value IDs and DDK property IDs from the ID pairs in the
 * PropertyIDTable. CreateUCtoDDK and CreateDDKtoUC apply the same filter to each pair. They skip
 * time or ramp DDK IDs, keep only pairs whose source ID is in the requested list, and drop pairs
 * whose key has no identification in the supplied descriptions. Each surviving pair gets an enum
 * converter when its key has string possible values, or a plain converter otherwise.
 * CreateIDConverter instead maps every pair of the table, and each method asks the table for a
 * fresh map with CreateIDMap.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class MapConverterFactory
    {
        /// <summary>
        /// Supplies the module ID and device order used to build the unique ID.
        /// </summary>
        private IDeviceSettings _deviceSettings;
        private PropertyIDTable _idTable;

        public MapConverterFactory(IDeviceSettings deviceSettings, PropertyIDTable idTable)
        {
            _deviceSettings = deviceSettings;
            _idTable = idTable;
        }

        /// <summary>
        /// Returns null when the interface is not a resources provider or when the "method"
        /// resource does not expose descriptions.
        /// </summary>
        private IUCResourceDescriptions GetResourceDescriptions(IUCProcessIFMethod processIF)
        {
            IUCResourcesProvider provider = processIF as IUCResourcesProvider;
            if (provider == null)
            {
                return null;
            }
            IUCResources resourceInternal;
            provider.GetResourceInterface("method", out resourceInternal);

            return resourceInternal as IUCResourceDescriptions;
        }

        public List<IUCConverter> CreateUCtoDDK(List<UCValueId> targetUCIDs, IUCResourceDescriptions descriptions)
        {
            List<FullIDMap> map = _idTable.CreateIDMap();
            List<IUCConverter> converters = new List<IUCConverter>();
            foreach (FullIDMap onefullIDMap in map)
            {
                // Time or ramp DDK IDs never get a converter in this direction.
                if (onefullIDMap.DDKID.IsTimeOrRamp())
                {
                    continue;
                }

                // Matching is on the UC side of the pair, so table entries for UC IDs outside
                // targetUCIDs are ignored.
                if (targetUCIDs.Exists(one => one.AreSame(onefullIDMap.UCID)))
                {
                    IUCKeyIdentification keyIdentification = onefullIDMap.GetKeyIdentification(descriptions);
                    if(keyIdentification==null)
                    {
                        continue;
                    }

                    IUCKeyIdentificationPossibleValuesString possibleValuesString = 
                        keyIdentification as IUCKeyIdentificationPossibleValuesString;

                    // String possible values mean the UC side is a named choice, converted through
                    // an index table; any other key kind goes to the plain converter.
                    if (possibleValuesString != null)
                    {
                        UCValueIDEnumConverter enumConverter = new UCValueIDEnumConverter(onefullIDMap.UCID, onefullIDMap.DDKID, possibleValuesString);
                        converters.Add(enumConverter);
                    }
                    else
                    {
                        UCValueIDConverter oneConverter = new UCValueIDConverter(onefullIDMap.UCID, onefullIDMap.DDKID);
                        converters.Add(oneConverter);
                    }

                }
             }
            
            return converters;
        }

        public List<IPropertyConverter> CreateDDKtoUC(List<PropertyValueId> symbolStepIDs, IUCResourceDescriptions descriptions)
        {
            UCIFUniqueID uID = new UCIFUniqueID(_deviceSettings.ModuleID, _deviceSettings.DeviceOrder);
            List<FullIDMap> map = _idTable.CreateIDMap();
            List<IPropertyConverter> converters = new List<IPropertyConverter>();
            foreach (FullIDMap onefullIDMap in map)
            {
                if (onefullIDMap.DDKID.IsTimeOrRamp())
                {
                    continue;
                }

                // Reverse direction: matching is on the DDK side of the pair against the given
                // step IDs.
                if (symbolStepIDs.Exists(one => one.AreSame(onefullIDMap.DDKID)))
                {
                    IUCKeyIdentification keyIdentification = onefullIDMap.GetKeyIdentification(descriptions);
                    if (keyIdentification == null)
                    {
                        continue;
                    }

                    IUCKeyIdentificationPossibleValuesString possibleValuesString =
                        keyIdentification as IUCKeyIdentificationPossibleValuesString;

                    if (possibleValuesString != null)
                    {
                        // Argument order here is DDK ID first, then UC ID, the opposite of the
                        // UC-to-DDK converters.
                        PropertyValueIDEnumConverter enumConverter = new PropertyValueIDEnumConverter(onefullIDMap.DDKID, onefullIDMap.UCID, possibleValuesString);
                        converters.Add(enumConverter);
                    }
                    else
                    {
                        PropertyValueIDConverter oneConverter = new PropertyValueIDConverter(onefullIDMap.DDKID, onefullIDMap.UCID);
                        converters.Add(oneConverter);
                    }
                }
            }

            return converters;
        }

        public IUCIDConverter CreateIDConverter(List<UCValueId> targetUCIDs)
        {
            List<FullIDMap> map = _idTable.CreateIDMap();
            List<MapIDConverterElement> mapIDConverterElements = new List<MapIDConverterElement>();
            // Every pair, time or ramp ones included, becomes one element of the ID converter.
            foreach (FullIDMap oneFullIDMap in map)
            {
                MapIDConverterElement oneConv = new MapIDConverterElement(oneFullIDMap.UCID, oneFullIDMap.DDKID);
                mapIDConverterElements.Add(oneConv);
            }
            return new MapIDConverter(mapIDConverterElements);

        }
    }
}
