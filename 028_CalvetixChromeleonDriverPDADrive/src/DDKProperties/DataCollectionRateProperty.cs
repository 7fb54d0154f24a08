/*
 * Builds the Data_Collection_Rate method property and a companion SamplingTime property from the
 * resource description with the ID SamplingRate. Both share an integer range taken from the
 * description's possible values. The rate property accepts only ten named values, while
 * SamplingTime carries an ms unit. Preflight checks go through PreflightSetMethodPropertyAction,
 * and setting the rate hands both properties to SetDataCollectionRatePropertyAction. When the
 * description supplies a default, both properties start at that value.
 */
using System.Linq;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class DataCollectionRateProperty : CMProperty
    {
        private static readonly string DDKName = "Data_Collection_Rate";

        private static readonly string RCID = "SamplingRate";

        private static readonly string DDKName_SamplingTime = "SamplingTime";

        private DataCollectionRateProperty(string DDKKey, IProperty property, string rcKey)
            : base(PropertyType.GeneralMethodType(), DDKKey, property, rcKey)
        {
        }

        public static DataCollectionRateProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
        {
            IUCResources ircResources;
            rcResourceProvider.GetResourceInterface(RCResourceIdentifier.Method.ToStringExt(), out ircResources);
            var resourceDescriptions = ircResources as IUCResourceDescriptions;
            var description = resourceDescriptions.GetResourceDescription(RCID);
            // Without a description nothing is created and null is returned after logging, so
            // callers must handle a null result.
            if (description == null)
            {
                logger.LogMessage(EAuditLevel.Error,
                                  string.Format(Resources.Message.ERROR_FailedToCreateProperty, DDKName));
                return null;
            }

            var tempPossibleValuesInt = description as IUCKeyIdentificationPossibleValuesInt;

            // The range spans the smallest to the largest possible value in the description, e.g.
            // possible values from 5 to 2000 give a range of 5..2000.
            ITypeInt type = ddk.CreateInt(tempPossibleValuesInt.PossibleValues.Min(), tempPossibleValuesInt.PossibleValues.Max());

            // Each named value equals 1000 divided by the frequency in its label, e.g. 1000 / 5 =
            // 200 and 1000 / 2000 = 0.5, which matches the ms unit given to SamplingTime.
            type.AddNamedValue("200Hz", 5);
            type.AddNamedValue("100Hz", 10);
            type.AddNamedValue("40Hz", 25);
            type.AddNamedValue("12p5Hz", 80);
            type.AddNamedValue("6p25Hz", 160);
            type.AddNamedValue("4p1667Hz", 240);
            type.AddNamedValue("3p125Hz", 320);
            type.AddNamedValue("1p5625Hz", 640);
            type.AddNamedValue("0p78125Hz", 1280);
            type.AddNamedValue("0p5Hz", 2000);
            // Limits the rate property to the ten names above; SamplingTime has no such limit and
            // accepts any integer in the range.
            type.NamedValuesOnly = true;

            ITypeInt typeSamplingTime = ddk.CreateInt(tempPossibleValuesInt.PossibleValues.Min(), tempPossibleValuesInt.PossibleValues.Max());
            typeSamplingTime.Unit = "ms";

            IIntProperty property = owner.AsIDevice().CreateProperty(
                DDKName,
                PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, DDKName),
                type
                );

            IIntProperty propertySamplingTime = owner.AsIDevice().CreateProperty(
                DDKName_SamplingTime,
                PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, DDKName_SamplingTime),
                typeSamplingTime
                );

            property.OnPreflightSetProperty += new PreflightSetMethodPropertyAction(logger, control).Execute;
            // SamplingTime gets no handlers of its own here; instead it is passed to the rate
            // property's set action.
            property.OnSetProperty += new SetDataCollectionRatePropertyAction(property, propertySamplingTime).Execute;

            // The same default integer is written to both properties, so they start equal.
            if (description is IUCKeyIdentificationDefault)
            {
                var defaultvalue_converter = description as IUCKeyIdentificationDefault;
                var tempDefaultIntValue = defaultvalue_converter.CreateDefaultValue() as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;

                property.Update(tempDefaultIntValue.Value);
                propertySamplingTime.Update(tempDefaultIntValue.Value);
            }

            return new DataCollectionRateProperty(DDKName, property, RCID);
        }
    }
}
