/*
 * Turns a typed key-value setting into a display name. It builds a resource key from the setting
 * ID and the setting's value, then looks that key up in a ResourceManager.
 * GetStringValue(IUCKeyValue) picks out the value by its typed interface, and ConvertToValueString
 * encodes it into key form. The lookup culture and the optional ID conversion come from the
 * constructor arguments.
 */
using Calvetix.UniversalControl.KeyValueInterfaces;
using System;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;

namespace Calvetix.LCDriver.DataHelper
{
    public class NamedValueResoucreHelper
    {
        /// <summary>
        /// Optional; when it is null, the raw setting ID is used as the key prefix.
        /// </summary>
        private INamedValueResourceIDConverter _idConverter = null;
        private ResourceManager _resourceManagerNamedValues;
        public NamedValueResoucreHelper(ResourceManager resourceManagerNamedValues)
        {
            _resourceManagerNamedValues = resourceManagerNamedValues;
        }

        /// <summary>
        /// When true, lookups use the invariant culture instead of the current UI culture; the
        /// one-argument constructor leaves it false.
        /// </summary>
        private bool _isInvariant;
        public NamedValueResoucreHelper(
              ResourceManager resourceManagerNamedValues
            , INamedValueResourceIDConverter idConverter
            , bool isInvaliant)
        {
            _resourceManagerNamedValues = resourceManagerNamedValues;
            _idConverter = idConverter;
            _isInvariant = isInvaliant;
        }

        /// <summary>
        /// Encodes a value as a key suffix. Negatives get an m instead of a minus sign, so -5
        /// becomes m5 and -2.5 becomes m2.5. Spaces in strings become sp, so Low Flow becomes
        /// LowspFlow. Doubles are formatted with the current culture.
        /// </summary>
        private string ConvertToValueString(object primitiveValue)
        {
            if (primitiveValue is int)
            {
                if ((int)primitiveValue < 0)
                {
                    return "m" + Math.Abs((int)primitiveValue).ToString();
                }
                else
                {
                    return primitiveValue.ToString();
                }

            }

            if (primitiveValue is double)
            {
                if ((double)primitiveValue < 0.0)
                {
                    return "m" + Math.Abs((double)primitiveValue).ToString();
                }
                else
                {
                    return primitiveValue.ToString();
                }
            }

            if (primitiveValue is string)
            {
                string stringValue = (string)primitiveValue;
                if (stringValue == null)
                {
                    return string.Empty;
                }
                if (stringValue.Contains(" "))
                {
                    return stringValue.Replace(" ", "sp");
                }
                return stringValue;
            }


            // Any other type, such as bool, falls back to ToString, so true becomes True.
            return primitiveValue.ToString();

        }

        /// <summary>
        /// Checks int, double, string and bool in that order and uses the first interface rcValue
        /// implements. A null rcValue or an unmatched type returns an empty string without reading
        /// rcValue.ID.
        /// </summary>
        public string GetStringValue(IUCKeyValue rcValue)
        {
            {
                IUCKeyValueInt item = rcValue as IUCKeyValueInt;
                if (item != null)
                {
                    return this.GetStringValue(rcValue.ID, item.Value);
                }
            }
            {
                IUCKeyValueDouble item = rcValue as IUCKeyValueDouble;
                if (item != null)
                {
                    return this.GetStringValue(rcValue.ID, item.Value);
                }
            }
            {
                IUCKeyValueString item = rcValue as IUCKeyValueString;
                if (item != null)
                {
                    return this.GetStringValue(rcValue.ID, item.Value);
                }
            }

            {
                IUCKeyValueBool item = rcValue as IUCKeyValueBool;
                if (item != null)
                {
                    return this.GetStringValue(rcValue.ID, item.Value);
                }
            }


            return string.Empty;

        }

        public string GetStringValue(string rcKeyValueID, object primitiveValue)
        {

            if (primitiveValue == null) { return string.Empty; }
            string valueString = ConvertToValueString(primitiveValue);


            // An empty ID, or an empty encoded value such as an empty string setting, gives an
            // empty result instead of a lookup with a key that ends in an underscore.
            if (string.IsNullOrEmpty(rcKeyValueID) || string.IsNullOrEmpty(valueString))
            {
                return string.Empty;
            }


            // The key is the ID, an underscore, then the encoded value: ID Mode with value -5
            // looks up Mode_m5.
            var sb = new StringBuilder();
            sb.Append((_idConverter == null) ? rcKeyValueID : _idConverter.ConvertToResourceIdString(rcKeyValueID));
            sb.Append("_");

            sb.Append(valueString);


            CultureInfo ci = _isInvariant ? CultureInfo.InvariantCulture : CultureInfo.CurrentUICulture;

            string nameString = _resourceManagerNamedValues.GetString(sb.ToString(), ci);

            // ResourceManager.GetString returns null for a missing key. The fallback is the
            // value's plain ToString, not the encoded suffix, so a missing Mode_m5 shows -5.
            if (nameString == null) { return primitiveValue.ToString(); }

            return nameString;

        }

     
    }
}
