/*
 * Maps a metadata entry to the identification object that describes its value type. The class is
 * chosen from the runtime type of the metadata's default value and, for dependent-unit doubles,
 * from the metadata itself. The value converter and target data given at construction are passed
 * on to every identification created here. Collection and struct entries get a new converter of
 * this type, so their members are mapped the same way.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCKeyValue
{
    public class DefaultMetaDataConverter : IMetaDataConverter
    {
        private IValueConverter _converter;
        private Calvetix.GCKeyValueMetaData.IIDData _targetData;
        public DefaultMetaDataConverter(IValueConverter converter, Calvetix.GCKeyValueMetaData.IIDData targetData)
        {
            _converter = converter;
            _targetData = targetData;
        }
        public IUCKeyIdentification ToRCKeyIdentification(IIDMetaData metaData)
        {
            IValueAbstruct defaultValue = metaData.GetDefault(); ;

            if (defaultValue is IValueBool)
            {
                return new UCIdentificationBool(_converter, metaData);
            }
            if (defaultValue is IValueInt)
            {
                return new UCIdentificationInt(_converter, metaData);
            }
            // This test comes after the bool and int tests but before the plain double test, so a
            // dependent-unit double never becomes a UCIdentificationDouble. Related ids are
            // resolved against the target data now. Ids that are not found, or that have no value,
            // are dropped, so the list can be shorter than GetRelatedIDs().
            if (metaData is IMetaDataDependentUnitDouble)
            {
                List<string> ids = new List<string>((metaData as IMetaDataDependentUnitDouble).GetRelatedIDs());
                List<IValueAbstruct> relatedValues = new List<IValueAbstruct>();

                DataSearchService searchService = new DataSearchService();

                foreach (var one in ids)
                {
                    IIDData relatedData = searchService.Find(_targetData,one);
                    if (relatedData != null)
                    {
                        IValueAbstruct relatedValue = relatedData.GetValue();
                        if(relatedValue != null)
                            relatedValues.Add(relatedValue);
                    }
                }
                return new UCIdentificationDependentDouble(_converter, metaData, relatedValues);
            }

            if (defaultValue is IValueDouble)
            {
                return new UCIdentificationDouble(_converter, metaData);
            }

            if (defaultValue is IValueString)
            {
                if (metaData is IMetaDataPossibleString)
                {
                    return new UCIdentificationPossibleValueString(_converter, metaData);
                }
                return new UCIdentificationString(_converter, metaData);
            }
            if ((defaultValue is IValueCollection) || (defaultValue is IValueStruct))
            {
                return new UCIdentificationCollection(_converter, new DefaultMetaDataConverter(_converter, _targetData),metaData);
            }

            // Any other default type yields null, and callers such as UCIdentificationCollection
            // skip such entries.
            return null;
        }
    }
}
