/*
 * Builds Chromeleon DDK properties from resource key descriptions. Each method takes the DDK name
 * and derives the displayed name (its last dot-separated part) and the help text through
 * PropertyHelper. It then creates a typed DDK value, creates the property under the given owner
 * symbol and, if the description supplies a default, writes that default into the property. The
 * only state is the IDDK instance used to create the int, double and string types.
 */
using System.Linq;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.CMDriver.Properties;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class PropertyFactoryFromResource
    {
        #region Constructors

        public PropertyFactoryFromResource(IDDK ddk)
        {
            _ddk = ddk;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Creates a two-state property labelled with the resource's default false and true labels.
        /// A boolean default is stored as 1 for true and 0 for false, so a default of true leaves
        /// the property at 1.
        /// </summary>
        public IIntProperty CreateBoolPropertyFromResource(ISymbol ownerSymbol, string ddkName, IUCKeyIdentificationBool description)
        {
            string name = PropertyHelper.GetName(ddkName);
            string help = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);

            IIntProperty property = PropertyHelper.CreateBooleanProperty(ownerSymbol, name, help, Properties.Resources.DefaultFalseLabel, Properties.Resources.DefaultTrueLabel);

            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyIdentificationDefault identDefault = description as IUCKeyIdentificationDefault;
                IUCKeyValueBool defaultValue = identDefault.CreateDefaultValue() as IUCKeyValueBool;
                property.Update(defaultValue.Value ? 1 : 0);
            }

            return property;
        }

        /// <summary>
        /// The range comes from the first matching description kind: explicit limits, else the
        /// smallest and largest allowed values, else 0 to 100. For allowed values {2, 5, 9} the
        /// range becomes 2 to 9, so 3, 4 and the other values in between also fall inside it.
        /// </summary>
        public IIntProperty CreateIntPropertyFromResource(ISymbol ownerSymbol, string ddkName, IUCKeyIdentificationInt description)
        {
            string name = PropertyHelper.GetName(ddkName);
            string help = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);

            int minValue;
            int maxValue;
            if (description is IUCKeyIdentificationLimitInt)
            {
                IUCKeyIdentificationLimitInt limitDescription = description as IUCKeyIdentificationLimitInt;

                minValue = limitDescription.MinValue;
                maxValue = limitDescription.MaxValue;
            }
            else if (description is IUCKeyIdentificationPossibleValuesInt)
            {
                IUCKeyIdentificationPossibleValuesInt possValDescription = description as IUCKeyIdentificationPossibleValuesInt;

                minValue = possValDescription.PossibleValues.Min();
                maxValue = possValDescription.PossibleValues.Max();
            }
            else
            {
                minValue = 0;
                maxValue = 100;
            }

            ITypeInt type = _ddk.CreateInt(minValue, maxValue);

            // Named values for this DDK name are added to the type only when the builder reports
            // them available.
            if (NamedValueOfRCEnumBuilder.IsAvailable(ddkName))
            {
                NamedValueOfRCEnumBuilder.AddNamedValues(ddkName, type);
            }

            // A unit is set only when the description implements the unit interface.
            var unitDescription = description as IUCKeyIdentificationUnit;
            if (unitDescription != null)
            {
                type.Unit = unitDescription.Unit;
            }

            // PropertyHelper creates a standard property if the name matches one, and a custom one
            // otherwise. The cast yields null if the helper returns something that is not an int
            // property.
            IIntProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, help) as IIntProperty;

            // When present, the default becomes the property's initial value through Update.
            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyIdentificationDefault identDefault = description as IUCKeyIdentificationDefault;
                IUCKeyValueInt defaultValue = identDefault.CreateDefaultValue() as IUCKeyValueInt;
                property.Update(defaultValue.Value);
            }

            return property;
        }

        /// <summary>
        /// Uses the same range rules as the integer version (limits, then the min and max of the
        /// allowed values, then 0.0 to 100.0), but adds no named values from the enum builder.
        /// </summary>
        public IDoubleProperty CreateDoublePropertyFromResource(ISymbol ownerSymbol, string ddkName, IUCKeyIdentificationDouble description)
        {
            string name = PropertyHelper.GetName(ddkName);
            string help = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);

            double minValue;
            double maxValue;
            if (description is IUCKeyIdentificationLimitDouble)
            {
                IUCKeyIdentificationLimitDouble limitDescription = description as IUCKeyIdentificationLimitDouble;

                minValue = limitDescription.MinValue;
                maxValue = limitDescription.MaxValue;
            }
            else if (description is IUCKeyIdentificationPossibleValuesDouble)
            {
                IUCKeyIdentificationPossibleValuesDouble possValDescription = description as IUCKeyIdentificationPossibleValuesDouble;

                minValue = possValDescription.PossibleValues.Min();
                maxValue = possValDescription.PossibleValues.Max();
            }
            else
            {
                minValue = 0.0;
                maxValue = 100.0;
            }

            // Decimal places are read from the formatting description without a type check, so
            // every double description passed here is expected to implement it.
            IUCKeyIdentificationFormattingDouble formattingDesc = description as IUCKeyIdentificationFormattingDouble;
            ITypeDouble type = _ddk.CreateDouble(minValue, maxValue, formattingDesc.DecimalPlaces);

            var unitDescription = description as IUCKeyIdentificationUnit;
            if (unitDescription != null)
            {
                type.Unit = unitDescription.Unit;
            }

            IDoubleProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, help) as IDoubleProperty;

            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyIdentificationDefault identDefault = description as IUCKeyIdentificationDefault;
                IUCKeyValueDouble defaultValue = identDefault.CreateDefaultValue() as IUCKeyValueDouble;
                property.Update(defaultValue.Value);
            }

            return property;
        }

        /// <summary>
        /// Unlike the other methods, the maximum length comes from the caller rather than from the
        /// description. Only the default value is read from the description.
        /// </summary>
        public IStringProperty CreateStringPropertyFromResourceWithLength(ISymbol ownerSymbol, string ddkName, IUCKeyIdentificationString description, int length)
        {
            string name = PropertyHelper.GetName(ddkName);
            string help = PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, ddkName);

            ITypeString type = _ddk.CreateString(length);

            IStringProperty property = PropertyHelper.CreateProperty(ownerSymbol, type, name, help) as IStringProperty;

            if (description is IUCKeyIdentificationDefault)
            {
                IUCKeyIdentificationDefault identDefault = description as IUCKeyIdentificationDefault;
                IUCKeyValueString defaultValue = identDefault.CreateDefaultValue() as IUCKeyValueString;
                property.Update(defaultValue.Value);
            }

            return property;
        }
        #endregion Methods

        #region Fields

        /// <summary>
        /// Set once by the constructor and used to create each value type.
        /// </summary>
        private IDDK _ddk;

        #endregion Fields
    }
}
