/*
 * Describes a plain double key for the UI. Each property checks whether the metadata also
 * implements an optional interface for unit, decimal places, increment or min/max, and reads the
 * value from it. Without that interface it falls back to an empty unit, 10 decimal places, an
 * increment of 1e-10 or the full double range.
 */
using System;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCIdentificationDouble : IUCKeyIdentificationDouble, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode, IUCKeyIdentificationUnit, IUCKeyIdentificationFormattingDouble, IUCKeyIdentificationLimitDouble
    {
        /// <summary>
        /// Fallback used by DecimalPlaces and by the fallback Increment.
        /// </summary>
        private readonly int DEFAULT_DECIMAL_PLACE = 10;
        private IIDMetaData _metaData;
        private IValueConverter _converter;
        public UCIdentificationDouble(IValueConverter converter, IIDMetaData metaData)
        {
            _converter = converter;
            _metaData = metaData;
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

        public IUCKeyValue CreateDefaultValue()
        {
            IValueAbstruct defaultValue = _metaData.GetDefault();

            return _converter.ToRCKeyValue(defaultValue);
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

        public string Unit
        {
            get
            {
                // The unit string is read from IMetaDataUnit as is, unlike the dependent variant,
                // which computes it from related values.
                IMetaDataUnit metaData = _metaData as IMetaDataUnit;
                if (metaData == null)
                    return string.Empty;
                return metaData.GetUnitString();
            }
        }

        public int DecimalPlaces
        {
            get
            {
                IMetaDataDecimalPlaces metaData = _metaData as IMetaDataDecimalPlaces;
                if (metaData == null)
                    return DEFAULT_DECIMAL_PLACE;
                return metaData.GetDecimalPlaces();
            }
        }

        /// <summary>
        /// The fallback step is 0.1^10 = 1e-10, taken from DEFAULT_DECIMAL_PLACE and not from
        /// DecimalPlaces. So metadata reporting 2 decimal places but no increment still gets a step
        /// of 1e-10.
        /// </summary>
        public double Increment
        {
            get
            {
                IMetaDataIncrementDouble metaData = _metaData as IMetaDataIncrementDouble;
                if (metaData == null)
                    return Math.Pow(0.1, Convert.ToDouble(DEFAULT_DECIMAL_PLACE));
                return metaData.GetIncrement();
            }
        }

        /// <summary>
        /// Without IMetaDataMinMaxDouble, both limits are the extremes of double, so the range is
        /// effectively open. Limits are returned in the metadata's own units, with no conversion.
        /// </summary>
        public double MaxValue
        {
            get
            {
                IMetaDataMinMaxDouble metaData = _metaData as IMetaDataMinMaxDouble;
                if(metaData == null)
                    return double.MaxValue;
                return metaData.GetMax();
            }
        }
 
        public double MinValue
        {
            get
            {
                IMetaDataMinMaxDouble metaData = _metaData as IMetaDataMinMaxDouble;
                if (metaData == null)
                    return double.MinValue;
                return metaData.GetMin();
            }
        }
    }
}
