/*
 * Turns a Universal Control key description and its current value into a DDK property type paired
 * with the key's ID, picking the DDK type from the interfaces the description implements. Booleans
 * and possible-value strings become named-value integers, integers and doubles become ranged DDK
 * types, and plain strings become DDK strings. Limits, units, decimal places and defaults come
 * from the description and value, with fallbacks when they are missing. Labels for possible-value
 * strings come from the named-value resource provider given to the constructor. A null result
 * means the key could not be read or its type is not handled.
 */
using System;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// This is the wrapper around the DDK to create the IDDKPropertyType which matches the CM property.  
    /// </summary>
    public class DDKPropertyTypeFactory
    {
        private INamedValueResourceProvider _resourceProvider;
        private IDDK _ddkIF;

        public DDKPropertyTypeFactory(IDDK ddkIF, INamedValueResourceProvider resourceProvider)
        {
            _ddkIF = ddkIF;
            _resourceProvider = resourceProvider;
        }

        /// <summary>
        /// Looks up both the description and the current value of the key. If the lookup result is
        /// not OK, or either part is null, it returns null without building anything.
        /// </summary>
        public UCIdDDKPropertyType Create(IUCResourceDescriptions resources, String id, bool isReadOnly)
        {
            IUCKeyIdentification idApp = resources.GetResourceDescription(id);
            IUCKeyValue valueApp;

            IUCResourceResult resultApp = resources.GetResourceProperty(id, out valueApp);
            if (resultApp.ResourceResult != EResourceResult.OK || idApp == null || valueApp == null)
            {
                return null;
            }

            return Create(idApp, valueApp, isReadOnly);
        }

        /// <summary>
        /// The type checks run in a fixed order: bool, int, double, possible-value string, then
        /// plain string. If a description implements more than one of these interfaces, the first
        /// match decides the DDK type.
        /// </summary>
        public UCIdDDKPropertyType Create(IUCKeyIdentification identification, IUCKeyValue initialValue, bool isReadOnly)
        {
            IUCKeyIdentificationUnit keyIdentUnit = identification as IUCKeyIdentificationUnit;
            // A unit is only set when the description provides a non-empty one. The plain-string
            // branch ignores the unit.
            String unit = (keyIdentUnit != null) ? keyIdentUnit.Unit : String.Empty;

            String id = identification.ID;

            IUCKeyIdentificationBool keyIndentBool = identification as IUCKeyIdentificationBool;
            if (keyIndentBool != null)
            {
                ITypeInt ddkBool = _ddkIF.CreateInt(0, 1);
                if (!(String.IsNullOrEmpty(unit)))
                {
                    ddkBool.Unit = unit;
                }

                IUCKeyValueBool valueBool = initialValue as IUCKeyValueBool;
                // The default is 1 only when the initial value is a boolean and true. A missing
                // value or a value of another type gives 0.
                int defaultValue = (valueBool != null && valueBool.Value) ? 1 : 0;

                // 0 and 1 get the No and Yes labels, and NamedValuesOnly limits input to those two
                // choices.
                ddkBool.AddNamedValue(PropertyResource.FalseLabelNo, 0);
                ddkBool.AddNamedValue(PropertyResource.TrueLabelYes, 1);
                ddkBool.NamedValuesOnly = true;

                IDDKPropertyType resultBool = new Calvetix.ChromeleonGCDriver.CMDriverProperty.DDKPropertyTypeInt(ddkBool, isReadOnly, defaultValue);

                return new UCIdDDKPropertyType(id, resultBool);
            }

            IUCKeyIdentificationInt keyIndentInt = identification as IUCKeyIdentificationInt;
            if (keyIndentInt != null)
            {
                IUCKeyIdentificationLimitInt limits = keyIndentInt as IUCKeyIdentificationLimitInt;
                // Without limits the range falls back to the Int16 range, -32768 to 32767.
                int min = (limits != null) ? limits.MinValue : Convert.ToInt32(Int16.MinValue);
                int max = (limits != null) ? limits.MaxValue : Convert.ToInt32(Int16.MaxValue);

                ITypeInt ddkInt = _ddkIF.CreateInt(min, max);
                if (!(String.IsNullOrEmpty(unit)))
                {
                    ddkInt.Unit = unit;
                }

                IUCKeyValueInt valueInt = initialValue as IUCKeyValueInt;
                int defaultValue = (valueInt != null) ? valueInt.Value : 0;

                IDDKPropertyType resultInt = new DDKPropertyTypeInt(ddkInt, isReadOnly, defaultValue);

                return new UCIdDDKPropertyType(id, resultInt);
            }

            IUCKeyIdentificationDouble keyIndentDouble = identification as IUCKeyIdentificationDouble;
            if (keyIndentDouble != null)
            {
                IUCKeyIdentificationLimitDouble limits = keyIndentDouble as IUCKeyIdentificationLimitDouble;
                // Limits are clamped to the Single range. For example, a MaxValue of 1e40 becomes
                // Single.MaxValue (about 3.4e38), and a missing limit uses the Single bound.
                double min = (limits != null && Convert.ToDouble(Single.MinValue) < limits.MinValue) ? limits.MinValue : Convert.ToDouble(Single.MinValue);
                double max = (limits != null && limits.MaxValue < Convert.ToDouble(Single.MaxValue)) ? limits.MaxValue : Convert.ToDouble(Single.MaxValue);

                IUCKeyIdentificationFormattingDouble format = keyIndentDouble as IUCKeyIdentificationFormattingDouble;
                // With no formatting interface the double is created with 0 decimal places.
                int decimalPlaces = (format != null) ? format.DecimalPlaces : 0;

                ITypeDouble ddkDouble = _ddkIF.CreateDouble(min, max, decimalPlaces);
                if (!(String.IsNullOrEmpty(unit)))
                {
                    ddkDouble.Unit = unit;
                }

                IUCKeyValueDouble valueDouble = initialValue as IUCKeyValueDouble;
                double defaultValue = (valueDouble != null) ? valueDouble.Value : 0.0;

                IDDKPropertyType resultDouble = new DDKPropertyTypeDouble(ddkDouble, isReadOnly, defaultValue);

                return new UCIdDDKPropertyType(id, resultDouble);
            }

            IUCKeyIdentificationPossibleValuesString keyIndentPossibleString = identification as IUCKeyIdentificationPossibleValuesString;
            if (keyIndentPossibleString != null)
            {
                // PossibleStringEnum maps each allowed string to an integer from Min to Max. The
                // DDK stores the integer, and the loop below labels each one.
                PossibleStringEnum possibleString = new PossibleStringEnum(keyIndentPossibleString);

                ITypeInt ddkInt = _ddkIF.CreateInt(possibleString.Min, possibleString.Max);
                if (!(String.IsNullOrEmpty(unit)))
                {
                    ddkInt.Unit = unit;
                }

                IUCKeyValueString valuePossibleString = initialValue as IUCKeyValueString;
                string defaultValueString = (valuePossibleString != null) ? valuePossibleString.Value : String.Empty;
                // A missing initial value is converted from the empty string.
                int defaultValue = possibleString.ToDDKIntValue(defaultValueString);

                // Each integer's label comes from the resource provider, looked up by key ID, the
                // string value and its display text.
                for (int i = possibleString.Min; i <= possibleString.Max; i++)
                {
                    String named = _resourceProvider.GetStringNamedValue(identification.ID, possibleString.ToUCStringValue(i), possibleString.ToUCDisplayStringValue(i));
                    // If any label comes back empty, the method returns at once. That result
                    // defaults to Min, keeps only the labels added before this one, and leaves
                    // NamedValuesOnly unset.
                    if (String.IsNullOrEmpty(named))
                    {
                        IDDKPropertyType resultEmptyInt = new DDKPropertyTypeInt(ddkInt, isReadOnly, possibleString.Min);

                        return new UCIdDDKPropertyType(id, resultEmptyInt);
                    }

                    ddkInt.AddNamedValue(named, i);
                }
                // Only reached when every value got a label, so input is limited to the named
                // choices.
                ddkInt.NamedValuesOnly = true;

                IDDKPropertyType resultString = new DDKPropertyTypeInt(ddkInt, isReadOnly, defaultValue);

                return new UCIdDDKPropertyType(id, resultString);
            }

            IUCKeyIdentificationString keyIndentString = identification as IUCKeyIdentificationString;
            if (keyIndentString != null)
            {
                IUCKeyValueString valueString = initialValue as IUCKeyValueString;
                String defaultValue = (valueString != null) ? valueString.Value : String.Empty;

                // The string type is created with the fixed argument 63 and has no unit.
                ITypeString ddkString = _ddkIF.CreateString(63);

                IDDKPropertyType resultString = new DDKPropertyTypeString(ddkString, isReadOnly, defaultValue);

                return new UCIdDDKPropertyType(id, resultString);
            }

            // Reached for identification types none of the branches handle.
            return null;
        }
    }
}
