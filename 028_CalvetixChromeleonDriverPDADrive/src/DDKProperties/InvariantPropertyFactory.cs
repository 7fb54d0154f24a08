/*
 * Creates DDK properties whose allowed range is pinned to a single given value, taken from
 * resource key values or from a plain string. Each factory method resolves the display name and
 * help text from the DDK name and builds a type bounded or sized by the value. It then creates the
 * property under the given owner symbol and writes the value into it. The IDDK passed to the
 * constructor supplies the int, double and string types.
 */
using System.Globalization;
using System.Linq;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class InvariantPropertyFactory
    {
        private IDDK _ddk;

        public InvariantPropertyFactory(IDDK ddk)
        {
            _ddk = ddk;
        }

        public IProperty CreateBoolPropertyFromRCKeyValue(
            ISymbol ownerSymbol, string ddkName, IUCKeyValueBool rcKeyValue)
        {
            var name = PropertyHelper.GetName(ddkName);
            var helptext = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);
            var value = rcKeyValue.Value;

            // Builds a two-state boolean property with the default false and true labels, without
            // using the stored IDDK.
            IIntProperty property = PropertyHelper.CreateBooleanProperty(
                ownerSymbol,
                name,
                helptext,
                Properties.Resources.DefaultFalseLabel,
                Properties.Resources.DefaultTrueLabel);

            // True is stored as 1 and false as 0.
            property.Update(value ? 1 : 0);

            return property;
        }

        public IProperty CreateIntPropertyFromRCKeyValue(
            ISymbol ownerSymbol, string ddkName, IUCKeyValueInt rcKeyValue, IUCKeyIdentification descriptoin)
        {
            var name = PropertyHelper.GetName(ddkName);
            var helptext = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);
            var value = rcKeyValue.Value;

            // Minimum and maximum are both the value, e.g. 42 gives the range 42..42, so no other
            // value fits the type.
            ITypeInt type = _ddk.CreateInt(value, value);
            // The unit is copied only when the description carries one; other descriptions leave
            // the type without a unit.
            if (descriptoin is IUCKeyIdentificationUnit)
            {
                var desc = descriptoin as IUCKeyIdentificationUnit;
                type.Unit = desc.Unit;
            }

            IIntProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, helptext) as IIntProperty;
            property.Update(value);

            return property;
        }

        public IProperty CreateDoublePropertyFromRCKeyValue(
            ISymbol ownerSymbol, string ddkName, IUCKeyValueDouble rcKeyValue, IUCKeyIdentification descriptoin)
        {
            var name = PropertyHelper.GetName(ddkName);
            var helptext = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);
            var value = rcKeyValue.Value;
            // The digit count matches the decimals written in the value, e.g. 2.5 gives one.
            int digit = GetDegit(value);
            ITypeDouble type = _ddk.CreateDouble(value, value, digit);
            if(descriptoin is IUCKeyIdentificationUnit)
            {
                var desc = descriptoin as IUCKeyIdentificationUnit;
                type.Unit = desc.Unit;
            }
            IDoubleProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, helptext) as IDoubleProperty;
            property.Update(value);

            return property;
        }

        /// <summary>
        /// Counts the decimals in the invariant-culture text after trimming trailing zeros: 0.125
        /// gives 3, while 100 trims to 1, has no dot and gives 0.
        /// </summary>
        private int GetDegit(double value)
        {
            string[] piece = value.ToString(CultureInfo.InvariantCulture).TrimEnd(new char[] { '0' }).Split('.');

            if (piece.Length == 1)
            {
                return 0;
            }

            return piece.Last().Length;
        }

        public IStringProperty CreateStringPropertyFromRCKeyValue(
            ISymbol ownerSymbol, string ddkName, IUCKeyValueString rcKeyValue)
        {
            var name = PropertyHelper.GetName(ddkName);
            var helptext = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);
            var value = rcKeyValue.Value;

            // The string type's length is set to exactly the value's length.
            ITypeString type = _ddk.CreateString(value.Length);

            IStringProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, helptext) as IStringProperty;
            property.Update(value);

            return property;
        }

        public IStringProperty CreateStringPropertyFromValue(
            ISymbol ownerSymbol, string ddkName, string value)
        {
            var name = PropertyHelper.GetName(ddkName);
            var helptext = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);

            // A null or empty value still gets a length of 1, and a null value is stored as an
            // empty string.
            int _stringLength = string.IsNullOrEmpty(value) ? 1 : value.Length;
            ITypeString type = _ddk.CreateString(_stringLength);

            IStringProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, helptext) as IStringProperty;
            property.Update(value == null ? string.Empty : value);

            return property;
        }
    }
}
