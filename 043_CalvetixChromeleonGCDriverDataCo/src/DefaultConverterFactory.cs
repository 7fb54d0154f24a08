/*
 * Builds one ChangeIDConverter per requested ID for a device, in either direction. For values
 * coming from the device side, each ID is reduced to its stripped property name, which becomes the
 * result ID. For values going to the device side, each plain ID is expanded into a device ID from
 * the unit ID and device order. In both directions the plain name is looked up in the resource
 * descriptions, and the factory is asked for a value table only when a description exists. The
 * converters are returned wrapped in a ConverterCollection.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    /// <remarks>
    /// It seems that I select one from many converters by means of IEnumValueTableFactory class's value and Identifications, it is inappropriate to inject it as implicit interface.
    /// </remarks>
    public class DefaultConverterFactory : IConverterFactory
    {
        /// <summary>
        /// Supplies value tables to both Create methods, always called with the module ID, the
        /// description's ID and the description.
        /// </summary>
        private IEnumValueTableFactory _enumValueTableFactory;

        public DefaultConverterFactory(IEnumValueTableFactory enumValueTableFactory)
        {
            _enumValueTableFactory = enumValueTableFactory;
        }

        public ConverterCollection CreateDDKtoUC(IDeviceSettings deviceSettings, List<string> idsForSymbolStep, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> converters = new List<IPropertyConverter>();

            string prefix = uid.GetUnitID() + ".";

            foreach(string id in idsForSymbolStep)
            {
                string dummy1, dummy2, stripedID;
                // Only the third output, the stripped ID, is used; it serves both as the
                // description key and as the converter's result ID.
                PropertyIDCreator.CreatePropertyName(id, out dummy1, out dummy2, out stripedID);
                
                // A missing description makes the converter a pure rename with no table.
                IUCKeyIdentification identification = descriptions.GetResourceDescription(stripedID);
                
                if(identification == null)
                {
                    converters.Add(new ChangeIDConverter(id, id, stripedID, null, true));
                    continue;
                }
                IEnumValueTable enumValueTable = _enumValueTableFactory.Create(uid, identification.ID, identification);
                converters.Add(new ChangeIDConverter(id, id, stripedID, enumValueTable, true));
            }

            return new ConverterCollection(converters);
        }

        public ConverterCollection CreateUCtoDDK(IDeviceSettings deviceSettings, List<string> idsForKeyValue, IUCResourceDescriptions descriptions)
        {
            ModuleUniqueID uid = new ModuleUniqueID(deviceSettings.UnitID, deviceSettings.DeviceOrder);

            List<IPropertyConverter> converters = new List<IPropertyConverter>();

            string prefix = uid.GetUnitID() + ".";

            foreach(string id in idsForKeyValue)
            {
                //The id is simple(not include '.').
                IUCKeyIdentification identification = descriptions.GetResourceDescription(id);
                
                // The device ID is built before the description check, so IDs without a
                // description are still renamed to device IDs.
                string resultID = PropertyIDCreator.CreateDDKID(uid.GetUnitID(), uid.GetDeviceOrder(), string.Empty, id, false);
                if(identification == null)
                {
                    converters.Add(new ChangeIDConverter(id, id, resultID, null, false));
                    continue;
                }
                IEnumValueTable enumValueTable = _enumValueTableFactory.Create(uid, identification.ID, identification);
                converters.Add(new ChangeIDConverter(id, id, resultID, enumValueTable, false));
            }

            return new ConverterCollection(converters);
        }
    }
}
