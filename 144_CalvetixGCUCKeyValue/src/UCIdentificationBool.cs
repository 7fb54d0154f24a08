/*
 * Describes a boolean key for the UI by reading its id, display name, default value and read-only
 * flag from the wrapped metadata each time they are asked for. The id is turned into its external
 * form only when the value converter also implements IValueIDConverter. The default value is
 * produced through the same converter.
 */
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCIdentificationBool : IUCKeyIdentificationBool, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode
    {
        
        private IIDMetaData _metaData;
        private IValueConverter _converter;
        public UCIdentificationBool(IValueConverter converter, IIDMetaData metaData)
        {
            _converter = converter;
            _metaData = metaData;
        }

        private string ToExternalID(string internalID)
        {
            IValueIDConverter converter = _converter as IValueIDConverter;
            if(converter == null)
                return internalID;
            return converter.ToExternal(internalID);
        }

        public string ID
        {
            get
            {
                IValueIDConverter converter = _converter as IValueIDConverter;
                string id = _metaData.GetID();

                if (converter != null)
                    return converter.ToExternal(id);
                return id;
            }
        }

        public string Name
        {
            get
            {
                return _metaData.GetDisplayName();
            }
        }

        /// <summary>
        /// Each call converts the metadata's current default through the converter, and nothing is
        /// cached here.
        /// </summary>
        public IUCKeyValue CreateDefaultValue()
        {
            IValueAbstruct defaultValue = _metaData.GetDefault();
            return _converter.ToRCKeyValue(defaultValue);
        }

        /// <summary>
        /// Only two modes arise: ReadOnly when the metadata reports IsReadonly, and ReadWrite
        /// otherwise.
        /// </summary>
        public eKeyIdentificationAccessModeTypes AccessMode
        {
            get
            {
                if (_metaData.IsReadonly())
                    return eKeyIdentificationAccessModeTypes.ReadOnly;
                return eKeyIdentificationAccessModeTypes.ReadWrite;
            }
        }
    }
}
