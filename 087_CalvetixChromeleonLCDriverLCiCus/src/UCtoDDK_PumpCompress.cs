/*
 * Combines a pump compressibility value and its type into one DDK Compressibility property for a
 * single channel. The channel string fills in the two UC IDs and the result ID, so "A1" reads
 * "CompressA1_Value" and "CompressA1_Type" and writes "CompressibilityA1". These are the same
 * value and type pairs that IDResolver adds for PUMP units. Both inputs must be present and
 * readable, otherwise an error result naming the problem is returned.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    public class UCtoDDK_PumpCompress : IPropertyConverter
    {
        private const string KEYVALUE_ID_COMPRESS_VALUE = "Compress{0}_Value";
        private const string KEYVALUE_ID_COMPRESS_TYPE = "Compress{0}_Type";
        private const string DDKID = "Compressibility{0}";
        private ModuleUniqueID _devcieUID;
        private readonly string _converterID = string.Empty;
        private readonly string _resultDDKID = string.Empty;
        private readonly string _targetValueID = string.Empty;
        private readonly string _targetTypeID = string.Empty;

        /// <summary>
        /// The number is not checked; whatever string is passed is inserted into the three ID
        /// formats.
        /// </summary>
        public UCtoDDK_PumpCompress(string converterID, ModuleUniqueID deviceUID, string number)
        {
            _converterID = converterID;
            _devcieUID = deviceUID;

            _targetValueID = string.Format(KEYVALUE_ID_COMPRESS_VALUE, number);
            _targetTypeID = string.Format(KEYVALUE_ID_COMPRESS_TYPE, number);

            _resultDDKID =   PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(),deviceUID.GetDeviceOrder(),string.Empty, string.Format(DDKID, number), false);
        }

        public string ConverterID { get { return _converterID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetValueID, _targetTypeID };
        }

        public ConvertResult ConvertValues
        (List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            //まず、そのままのDDK値を変換して入れてしまう
            IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == _targetValueID);
            if (null == targetValue) { return new ConvertResult("Not found:" + _targetValueID); }
            double value;
            // The value must be readable as a double even when the type value is what gets used.
            if (!targetValue.TryGetValue(out value)) { return new ConvertResult("Not a double value:" + targetValue.GetType().Name); }

            // The first match for each ID is used when the collection holds more than one.
            IPropertyValueInternal targetTypeValue = targetCollection.FirstOrDefault(one => one.ID == _targetTypeID);
            if (null == targetTypeValue) { return new ConvertResult("Not found:" + _targetTypeID); }
            string type;
            if (!targetTypeValue.TryGetValue(out type)) { return new ConvertResult("Not a double value:" + targetTypeValue.GetType().Name); }

            EnumValueTableFactory factory = new EnumValueTableFactory();
            // Maps the type through the pump compressibility enum table; a null result means the
            // type gave no table value.
            var typeValue = factory.CreatePumpCompress().CreateValueChanged(targetTypeValue, false);

            IPropertyValueInternal result;
            // When the table gives a value, that value becomes the result; otherwise the numeric
            // compressibility is used, renamed to the DDK ID.
            if (null != typeValue)
            {
                result = typeValue.CreateIDChanged(_resultDDKID);
            }
            else
            {
                result = targetValue.CreateIDChanged(_resultDDKID);
            }

            return new ConvertResult(new List<IPropertyValueInternal>() { result });
        }
    }
}
