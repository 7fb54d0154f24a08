/*
 * Describes a string key restricted to a list of named choices. Id, name, default and access mode
 * are delegated to an inner UCIdentificationString built from the same converter and metadata.
 * PossibleValues reads the choices from the metadata each time it is requested.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCIdentificationPossibleValueString : IUCKeyIdentificationString , IUCKeyIdentificationPossibleValuesString, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode
    {
        private IValueConverter _converter;
        private IIDMetaData _metaData;
        /// <summary>
        /// Inner identification that supplies every member except PossibleValues, so those members
        /// behave the same as for a free string key.
        /// </summary>
        private UCIdentificationString _rcIdentificationString;

        public UCIdentificationPossibleValueString(IValueConverter converter, IIDMetaData metaData)
        {
            _rcIdentificationString = new UCIdentificationString(converter, metaData);
            _converter = converter;
            _metaData = metaData;
        }

        public IUCKeyIdentificationPossibleValuesNamedString[] PossibleValues
        {
            get
            {
                List<UCPossibleValuesNamedString> possibleValues = new List<UCPossibleValuesNamedString>();

                // DefaultMetaDataConverter creates this class only for IMetaDataPossibleString
                // metadata, but other metadata still yields an empty array rather than null.
                IMetaDataPossibleString metaData = _metaData as IMetaDataPossibleString;
                if (metaData == null)
                    return possibleValues.ToArray();

                INamedString[] metaPossibleValues = metaData.GetNamedValues();
                foreach (INamedString one in metaPossibleValues)
                {
                    // Each entry pairs the stored value with its display text, in the order
                    // GetNamedValues returns them, and duplicates are kept.
                    possibleValues.Add(new UCPossibleValuesNamedString( one.GetValue(), one.GetDisplayValue()));
                }
                return possibleValues.ToArray();
            }
            
        }

        public string ID
        {
            get
            {
                return _rcIdentificationString.ID;
            }
        }

        public string Name
        {
            get
            {
                return _rcIdentificationString.Name;
            }
        }

        public IUCKeyValue CreateDefaultValue()
        {
            return _rcIdentificationString.CreateDefaultValue();
        }


        public eKeyIdentificationAccessModeTypes AccessMode
        {
            get
            {
                return _rcIdentificationString.AccessMode;
            }
        }

    }
}
