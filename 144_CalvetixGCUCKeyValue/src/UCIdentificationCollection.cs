/*
 * Describes a collection or struct key for the UI and exposes the identifications of its children
 * through Entries. Id, name, default and access mode are read from the metadata as in the other
 * identification classes. Child metadata is mapped through the metadata converter that
 * DefaultMetaDataConverter supplies, so nested collections and structs are expanded one level per
 * Entries call.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;


namespace Calvetix.GCUCKeyValue
{
    public class UCIdentificationCollection : IUCKeyIdentificationCollection, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode
    {
        private IIDMetaData _metaData;
        private IValueConverter _valueConverter;
        /// <summary>
        /// Used only by Entries to turn child metadata into identifications, and it may itself
        /// build further UCIdentificationCollection objects.
        /// </summary>
        private IMetaDataConverter _metadataConverter;
        public UCIdentificationCollection(IValueConverter valueConverter, IMetaDataConverter metadataConverter, IIDMetaData metaData)
        {
            _valueConverter = valueConverter;
            _metadataConverter = metadataConverter;
            _metaData = metaData;
        }

        public string ID
        {
            get
            {
                IValueIDConverter converter = _valueConverter as IValueIDConverter;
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

        public IUCKeyValue CreateDefaultValue()
        {
            IValueAbstruct defaultValue = _metaData.GetDefault();
            return _valueConverter.ToRCKeyValue(defaultValue);
        }

        public eKeyIdentificationAccessModeTypes AccessMode
        {
            get
            {
                if (_metaData.IsReadonly())
                    return eKeyIdentificationAccessModeTypes.ReadOnly;
                return eKeyIdentificationAccessModeTypes.ReadWrite;
            }
        }

        public IUCKeyIdentification[] Entries
        {
            get
            {

                // A collection has one entry template. Its entry metadata is mapped once and
                // returned as a single-element array, or as an empty array if the converter cannot
                // map it.
                IIDMetaDataCollection collectMetaData = _metaData as IIDMetaDataCollection;

                if (collectMetaData != null)
                {
                    IIDMetaData metaData = collectMetaData.GetEntryMetaData();
                    IUCKeyIdentification identification = _metadataConverter.ToRCKeyIdentification(metaData);
                    if (identification == null)
                        return new IUCKeyIdentification[] { };                  
                    return new IUCKeyIdentification[] {identification  };
                }

                // A struct yields one identification per member, in GetAllMemberMetaData order.
                // Members the converter returns null for are left out, so a struct with three
                // members, one of an unsupported type, yields two entries.
                IIDMetaDataStruct structMetaData = _metaData as IIDMetaDataStruct;

                if (structMetaData != null)
                {
                    List<IUCKeyIdentification> values = new List<IUCKeyIdentification>();
                    List<IIDMetaData> entryMetaDatas = structMetaData.GetAllMemberMetaData();
                    foreach (var one in entryMetaDatas)
                    {
                        IUCKeyIdentification identification = _metadataConverter.ToRCKeyIdentification(one);
                        if (identification != null)
                        {
                            values.Add(identification);
                        }
                    }
                    return values.ToArray();
                }

                // Metadata that is neither a collection nor a struct yields an empty array, never
                // null.
                return new IUCKeyIdentification[] { };
            }            
        }
    }
}
