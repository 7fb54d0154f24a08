using System.Text;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;


namespace Calvetix.LCDriver.CBM20A.Autosampler.Report
{
    /// <summary>
    /// This class is the provider for report data mapping.
    /// It is to return the string value mapping to the report data.
    /// </summary>
    public class AutosamplerStringValueProvider : IReportStringValueProvider
    {

        /// <summary>
        /// This is the instance of DefaultStringValueProvider class.
        /// </summary>
        private DefaultStringValueProvider _defaultStringValueProvider;

        /// <summary>
        /// This is the instance of NamedValueResoucreHelper class.
        /// </summary>
        private NamedValueResoucreHelper _namedValueResourceHelper;

        /// <summary>
        /// This is the instance of AutosamplerProperty class.
        /// </summary>
        private AutosamplerProperty _property;

        /// <summary>
        /// This is the const number of the zero.
        /// </summary>
        private readonly double DIGIT_DOUBLE_ZERO = 100;

        /// <summary>
        /// This is the const number of the one.
        /// </summary>
        private readonly double DIGIT_DOUBLE_ONE = 10;

        /// <summary>
        /// This is the const number of the epsilon value for double. Because the return number is less than precision of double comparison.
        /// </summary>
        private readonly double DOUBLE_EPSILON = 0.001;

        /// <summary>
        /// The maximum number of the sequence.
        /// </summary>
        private readonly int NUMBER_OF_RINSE_SEQUENCES = 4;

        /// <summary>
        /// Initializes a new instance of the AutosamplerStringValueProvider class.
        /// </summary>
        /// <param name="namedValueResourceHelper">the named value resource helper.</param>
        /// <param name="property">the AutosamplerProperty class.</param>
        public AutosamplerStringValueProvider(NamedValueResoucreHelper namedValueResourceHelper, AutosamplerProperty property)
        {
            // default string value provider
            _defaultStringValueProvider = new DefaultStringValueProvider(namedValueResourceHelper);
            // named value resource helper
            _namedValueResourceHelper = namedValueResourceHelper;
            // property
            _property = property;
        }

        #region local methods

        /// <summary>
        /// This mothod makes string value of rinsing sequence(InternalRinse_RinsingSequence).
        /// </summary>
        /// <param name="id">the id.</param>
        /// <param name="value">the rinse sequence value.</param>
        /// <returns>the string value.</returns>
        private string InternalRinse_RinsingSequence_ToReport(string id,string value)
        {
            // A null or empty sequence gives an empty string rather than four padded blank items.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // build
            StringBuilder sequence = new StringBuilder();
            // The output always has exactly four items, however long the input is. Characters past
            // the fourth are ignored, and a shorter string is padded with " " items, e.g. "12"
            // looks up "1", "2", " ", " ".
            for (int i = 0; i < this.NUMBER_OF_RINSE_SEQUENCES; i++)
            {
                // sequence
                string item = i < value.Length ? value.Substring(i, 1) : " ";
                // item to text
                sequence.Append(_namedValueResourceHelper.GetStringValue(id + "_Item", item));
                // delimiter
                if (i < this.NUMBER_OF_RINSE_SEQUENCES - 1)
                {
                    // A comma goes after the first three items only, so there is no trailing
                    // delimiter.
                    sequence.Append(", ");
                }
            }

            return sequence.ToString();
        }

        /// <summary>
        /// This method makes string value of dynamic digit for accuracy.
        /// </summary>
        /// <param name="value">the input value.</param>
        /// <returns>the string value.</returns>
        private string DynamicDigit_ForAccuracy(object value)
        {
            // A value that is not a boxed double, such as a float, an int or null, gives an empty
            // string instead of throwing on the cast.
            if ((value is double) == false)
            {
                return string.Empty;
            }

            // dynamic digit.
            double input = (double)value;
            // Values at or above 100 (less a 0.001 tolerance) get no decimals, e.g. 120.0 -> "120"
            // and 99.9995 -> "100".
            if (-DOUBLE_EPSILON < input - DIGIT_DOUBLE_ZERO)
            {
                return input.ToString("f0");
            }
            else if (-DOUBLE_EPSILON < input - DIGIT_DOUBLE_ONE && DOUBLE_EPSILON < DIGIT_DOUBLE_ZERO - input)
            {
                return input.ToString("f1");
            }
            else
            {
                // Everything else, including negatives, gets two decimals, e.g. 3.456 -> "3.46".
                return input.ToString("f2");
            }
        }

        /// <summary>
        /// This method makes string value of dynamic digit for sampling speed.
        /// </summary>
        /// <param name="value">the input value.</param>
        /// <returns>the string value.</returns>
        private string DynamicDigit_SamplingSpeed(object value)
        {
            // A value that is not a boxed double gives an empty string, the same as in the
            // accuracy formatting.
            if ((value is double) == false)
            {
                return string.Empty;
            }

            // dynamic digit.
            double input = (double)value;
            // On instruments that are not in the SIL30 series, a speed greater than 1.001 is shown
            // with no decimals, e.g. 5.0 -> "5". A speed of 1.001 or less, or any speed on a
            // SIL30-series instrument, gets one decimal, e.g. 0.5 -> "0.5".
            if (_property.IsSIL30Series() == false && DOUBLE_EPSILON < input - 1)
            {
                return input.ToString("f0");
            }
            else
            {
                return input.ToString("f1");
            }
        }

        #endregion

        #region IReportStringValueProvider Members

        /// <summary>
        /// Gets the string value.
        /// </summary>
        /// <param name="identification">The data identification.</param>
        /// <param name="rcValue">The RC IRCKeyValue.</param>
        /// <returns>The string value that will show on report sheet.</returns>
        public string GetStringValueByRCValue(IUCKeyIdentification identification, IUCKeyValue rcValue)
        {
            // Rinse Sequence
            if (identification.ID == "InternalRinse_RinsingSequence")
            {
                // get string value
                IUCKeyValueString value = rcValue as IUCKeyValueString;
                // A value of the wrong kind gives an empty string rather than falling through to
                // the default provider.
                if (value == null)
                {
                    return string.Empty;
                }
                return InternalRinse_RinsingSequence_ToReport(identification.ID, value.Value);
            }

            // sampling speed
            if (identification.ID == "SamplingSpeed")
            {
                // get string value
                IUCKeyValueDouble value = rcValue as IUCKeyValueDouble;
                if (value == null)
                {
                    return string.Empty;
                }
                return DynamicDigit_SamplingSpeed(value.Value);
            }

            // start time and hold time
            if (identification.ID == "InternalRinse_EquilibrationStartTime"
                 || identification.ID == "InternalRinse_EquilibrationHoldTime" || identification.ID == "InternalRinse_RinsingStartTime")
            {
            
                // get string value
                IUCKeyValueDouble value = rcValue as IUCKeyValueDouble;
                if (value == null)
                {
                    return string.Empty;
                }
                return DynamicDigit_ForAccuracy(value.Value);
            }

            // default mapping
            return _defaultStringValueProvider.GetStringValueByRCValue(identification, rcValue);
        }

        /// <summary>
        /// Gets the string value.
        /// </summary>
        /// <param name="identification">The data identification.</param>
        /// <param name="value">The value.</param>
        /// <returns>The string value that will show on report sheet.</returns>
        public string GetStringValue(IUCKeyIdentification identification, object value)
        {
            // Rinse Sequence
            if (identification.ID == "InternalRinse_RinsingSequence")
            {
                // Only a string value gets a sequence. Any other type, including null, gives an
                // empty string.
                if ((value is string) == false)
                {
                    return string.Empty;
                }
                return InternalRinse_RinsingSequence_ToReport(identification.ID, value.ToString());
            }

            // start time and hold time
            if (identification.ID == "InternalRinse_EquilibrationStartTime"
                 || identification.ID == "InternalRinse_EquilibrationHoldTime" || identification.ID == "InternalRinse_RinsingStartTime")
            {
                // Unlike the RC-value path, SamplingSpeed has no special case here, so a plain
                // sampling-speed value uses the default formatting.
                return DynamicDigit_ForAccuracy(value);
            }

            // default mapping
            return _defaultStringValueProvider.GetStringValue(identification, value);
        }

        #endregion

    }

}
