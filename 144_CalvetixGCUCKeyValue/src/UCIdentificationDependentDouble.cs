/*
 * Describes a double key whose unit, precision, limits and displayed default depend on other
 * values in the target data. DefaultMetaDataConverter collects the related values once, and they
 * are copied here at construction. Each getter passes that fixed list to the dependent-unit or
 * dependent-min/max metadata to compute its result. When the metadata lacks those interfaces, the
 * getters fall back to defaults.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.GCUCKeyValue
{
    public class UCIdentificationDependentDouble : IUCKeyIdentificationDouble, IUCKeyIdentificationDefault, IUCKeyIdentificationAccessMode, IUCKeyIdentificationUnit, IUCKeyIdentificationFormattingDouble, IUCKeyIdentificationLimitDouble
    {
        /// <summary>
        /// Fallback precision for when the metadata is not dependent-unit metadata, which makes
        /// Increment 0.1 to the 10th power.
        /// </summary>
        private readonly int DEFAULT_DECIMAL_PLACE = 10;
        private IIDMetaData _metaData;
        private IValueConverter _converter;
        private List<IValueAbstruct> _relatedValues = new List<IValueAbstruct>();
        public UCIdentificationDependentDouble(IValueConverter converter, IIDMetaData metaData, List<IValueAbstruct> relatedValues)
        {
            _converter = converter;
            _metaData = metaData;
            // The caller's list is copied element by element, so later changes to that list are
            // not seen here, though the value objects themselves are shared.
            relatedValues.ForEach((IValueAbstruct one)=>
            {
                _relatedValues.Add(one);
            });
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

            // The default is converted to its display form only when the metadata is
            // dependent-unit and the default is a double. Otherwise the raw default is converted
            // unchanged.
            IMetaDataDependentUnitDouble metaDataDependentUnit = _metaData as IMetaDataDependentUnitDouble;
            IValueDouble defaultValueDouble = defaultValue as IValueDouble;
            if(metaDataDependentUnit == null || defaultValueDouble == null)
                return _converter.ToRCKeyValue(defaultValue);

            return _converter.ToRCKeyValue(metaDataDependentUnit.GetDisplayValue(_relatedValues, defaultValueDouble));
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

        /// <summary>
        /// Unit text is computed from the related values as they were when this identification was
        /// built. Metadata that is not dependent-unit gives an empty string.
        /// </summary>
        public string Unit
        {
            get
            {
                IMetaDataDependentUnitDouble metaData = _metaData as IMetaDataDependentUnitDouble;
                if (metaData == null)
                    return string.Empty;
                return metaData.GetUnit(_relatedValues);
            }
        }

        public int DecimalPlaces
        {
            get
            {
                IMetaDataDependentUnitDouble metaData = _metaData as IMetaDataDependentUnitDouble;
                if (metaData == null)
                    return DEFAULT_DECIMAL_PLACE;
                return metaData.GetDecimalPlaces(_relatedValues);
            }
        }

        /// <summary>
        /// Derived from DecimalPlaces rather than read from metadata: 2 decimal places give 0.1^2 =
        /// 0.01, and the fallback of 10 gives 1e-10.
        /// </summary>
        public double Increment
        {
            get
            {
                return Math.Pow(0.1, Convert.ToDouble(DecimalPlaces));
            }
        }

        /// <summary>
        /// Dependent min/max metadata is asked first and wins. Otherwise the static maximum is
        /// wrapped as a double value with CreateChanged and converted to display units with the
        /// related values, so the limit is in the same units as the displayed default.
        /// </summary>
        public double MaxValue
        {
            get
            {
                IMetaDataDependentMinMaxDouble metaData = _metaData as IMetaDataDependentMinMaxDouble;
                if( metaData != null)
                {
                    return metaData.GetMax(_relatedValues);
                }
                IMetaDataDependentUnitDouble metaDataUnit = _metaData as IMetaDataDependentUnitDouble;
                IMetaDataMinMaxDouble metaDataLimit = _metaData as IMetaDataMinMaxDouble;
                IValueDouble valueDouble = _metaData.GetDefault() as IValueDouble;
                if (metaDataLimit == null || metaDataUnit == null || valueDouble == null)
                {
                    // Without static limits, dependent-unit metadata and a double default, the
                    // upper limit is effectively open.
                    return double.MaxValue;
                }

                IValueDouble tmpDouble = (metaDataUnit.GetDisplayValue(_relatedValues,valueDouble.CreateChanged(metaDataLimit.GetMax())));
                return tmpDouble.GetValue();
             }
        }
 
        /// <summary>
        /// Resolves in the same order as MaxValue, using GetMin, and falls back to double.MinValue
        /// when the static limit cannot be converted.
        /// </summary>
        public double MinValue
        {
            get
            {
                IMetaDataDependentMinMaxDouble metaData = _metaData as IMetaDataDependentMinMaxDouble;
                if (metaData != null)
                {
                    return metaData.GetMin(_relatedValues);
                }
                IMetaDataDependentUnitDouble metaDataUnit = _metaData as IMetaDataDependentUnitDouble;
                IMetaDataMinMaxDouble metaDataLimit = _metaData as IMetaDataMinMaxDouble;
                IValueDouble valueDouble = _metaData.GetDefault() as IValueDouble;
                if (metaDataLimit == null || metaDataUnit == null || valueDouble == null)
                {
                    return double.MinValue;
                }

                IValueDouble tmpDouble = (metaDataUnit.GetDisplayValue(_relatedValues,valueDouble.CreateChanged(metaDataLimit.GetMin())));
                return tmpDouble.GetValue();
            }
        }
    }
}
