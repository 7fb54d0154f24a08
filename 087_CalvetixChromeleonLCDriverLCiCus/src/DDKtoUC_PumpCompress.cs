/*
 * Turns the pump's numbered compressibility DDK value back into UC form. The constructor fixes
 * three IDs from the bottle number. ConvertValues finds the DDK value and first tries to map it
 * through the compressibility enum table. Only when that yields nothing does it treat the value as
 * a plain double. Exactly one result is produced: either a Type entry or a Value entry, never
 * both.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// Reverse of UCtoDDK_PumpCompress: a compressibility that is a solvent code (see
    /// EnumValueTableFactory.CreatePumpCompress) becomes "Compress&lt;n&gt;_Type", any other value
    /// becomes "Compress&lt;n&gt;_Value".
    /// </summary>
    public class DDKtoUC_PumpCompress : IPropertyConverter
    {
        /// <summary>
        /// All three formats take the same number, so number "2" gives Compress2_Value,
        /// Compress2_Type and DDK name Compressibility2.
        /// </summary>
        private const string KEYVALUE_ID_COMPRESS_VALUE = "Compress{0}_Value";
        private const string KEYVALUE_ID_COMPRESS_TYPE = "Compress{0}_Type";
        private const string DDKID = "Compressibility{0}";
        private readonly string _converterID = string.Empty;
        private readonly string _targetDDKID = string.Empty;
        private readonly string _resultValueID = string.Empty;
        private readonly string _resultTypeID = string.Empty;

        public DDKtoUC_PumpCompress(string converterID, ModuleUniqueID deviceUID, string number)
        {
            _converterID = converterID;
            _resultValueID = string.Format(KEYVALUE_ID_COMPRESS_VALUE, number);
            _resultTypeID = string.Format(KEYVALUE_ID_COMPRESS_TYPE, number);
            _targetDDKID = PropertyIDCreator.CreateDDKID(deviceUID.GetUnitID(), deviceUID.GetDeviceOrder(), string.Empty, string.Format(DDKID, number), false);
        }

        public string ConverterID { get { return _converterID; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetDDKID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Only the first entry with the DDK ID is used; later duplicates are ignored.
            IPropertyValueInternal targetValue = targetCollection.FirstOrDefault(one => one.ID == _targetDDKID);
            if (null == targetValue) { return ConvertResult.NotFound(_targetDDKID); }

            // A fresh table is built on every call. A null result is what sends the value down the
            // numeric path below.
            var typeValue = new EnumValueTableFactory().CreatePumpCompress().CreateValueChanged(targetValue, true);
            if (null != typeValue)
            {
                // The table result keeps its converted value but is renamed to the Type ID.
                return new ConvertResult(new List<IPropertyValueInternal>() { typeValue.CreateIDChanged(_resultTypeID) });
            }

            double value;
            if (!targetValue.TryGetValue(out value)) { return ConvertResult.TypeMismatch(_targetDDKID, "double"); }
            return new ConvertResult(new List<IPropertyValueInternal>() { new PropertyValue<double>(_resultValueID, value) });
        }
    }
}
