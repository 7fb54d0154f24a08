/*
 * Builds ParameterData report entries from key identifications. Each entry gets an ID, a name, a
 * unit and a string value. The unit comes from the unit provider when one was given; otherwise it
 * comes from the identification if it carries a unit, and otherwise it is empty. The value text
 * comes from the string value provider, formatted either from a raw RC key value or from a plain
 * object.
 */
using System;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// Create ParameterData class's instance.
    /// </summary>
    public class ParameterDataFactory
    {
        /// <summary>
        /// Null when the one-argument constructor is used, which moves unit lookup to the
        /// identification itself.
        /// </summary>
        private IReportUnitProvider _reportUnitProvider;
        private IReportStringValueProvider _reportStringValueProvider;

        public ParameterDataFactory(IReportStringValueProvider reportStringValueProvider)
        {
            _reportStringValueProvider = reportStringValueProvider;
            _reportUnitProvider = null;
        }

        public ParameterDataFactory(IReportStringValueProvider reportStringValueProvider,
                                    IReportUnitProvider reportUnitConverter)
        {
            _reportStringValueProvider = reportStringValueProvider;
            _reportUnitProvider = reportUnitConverter;
        }

        public ParameterData CreateByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Returns null instead of a partial entry when either input needed for the name or
            // value is missing.
            if (identification == null || _reportStringValueProvider == null)
            {
                return null;
            }

            ParameterData data = new ParameterData();

            data.ID = identification.ID;
            data.Name = identification.Name;

            if (_reportUnitProvider != null)
            {
                data.Unit = _reportUnitProvider.GetUnit(identification);
            }
            else
            {
                // Identifications without a unit interface get an empty unit, not null.
                var idUnit = identification as IUCKeyIdentificationUnit;
                data.Unit = idUnit != null ? idUnit.Unit : string.Empty;
            }

            // Formats from the RC key value, whereas CreateByPrimitive formats a plain object.
            data.Value = _reportStringValueProvider.GetStringValueByRCValue(identification, rcValue);

            return data;
        }

        public ParameterData CreateByPrimitive(IUCKeyIdentification identification, object value)
        {
            if (identification == null || _reportStringValueProvider == null)
            {
                return null;
            }

            ParameterData data = new ParameterData();

            data.ID = identification.ID;
            data.Name = identification.Name;

            if (_reportUnitProvider != null)
            {
                data.Unit = _reportUnitProvider.GetUnit(identification);
            }
            else
            {
                var idUnit = identification as IUCKeyIdentificationUnit;
                data.Unit = idUnit != null ? idUnit.Unit : string.Empty;
            }

            data.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return data;
        }

        /// <summary>
        /// The ID and name come from the arguments rather than the identification, which is used
        /// only for the unit and value formatting. Only the identification is checked for null.
        /// </summary>
        public ParameterData Create(String id, String name, IUCKeyIdentification identification, Object value)
        {
            if (identification == null)
            {
                return null;
            }

            ParameterData data = new ParameterData();
            data.ID = id;
            data.Name = name;
            if (_reportUnitProvider != null)
            {
                data.Unit = _reportUnitProvider.GetUnit(identification);
            }
            else
            {
                var idUnit = identification as IUCKeyIdentificationUnit;
                data.Unit = idUnit != null ? idUnit.Unit : string.Empty;
            }

            data.Value = _reportStringValueProvider.GetStringValue(identification, value);

            return data;
        }
    }
}
