/*
 * Creates the boolean method property Polarity, whose false and true labels come from the
 * resources, and seeds it from the RC method description's string default. Set and preflight
 * handling come from the method property actions passed to CMProperty. Create returns null after
 * logging an error when the description for "Polarity" is missing.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    class PolarityProperty : CMProperty
    {
        private static readonly string DDKName = "Polarity";
        private static readonly string RCID = "Polarity";

        private PolarityProperty(string DDKKey, IProperty property, string rcKey, DriverLogger logger, IPDACMControl control)
            : base(PropertyType.GeneralMethodType(), DDKKey, property, rcKey,
                            new SetMethodPropertyAction(), new PreflightSetMethodPropertyAction(logger, control))
        {

        }

        /// <summary>
        /// DDK name and RC key are both "Polarity", so the same string identifies the setting on
        /// both sides.
        /// </summary>
        public static PolarityProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
        {
            IUCResources resources;

            rcResourceProvider.GetResourceInterface(RCResourceIdentifier.Method.ToStringExt(), out resources);
            var methodDescription = resources as IUCResourceDescriptions;
            var description = methodDescription.GetResourceDescription(RCID);
            if (description == null)
            {
                logger.LogMessage(EAuditLevel.Error, string.Format(Message.ERROR_FailedToCreateProperty, DDKName));
                return null;
            }   

            var property = owner.AsIDevice().CreateBooleanProperty(DDKName,
            PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName),
            Properties.Resources.Polarity_FalseLabel, Properties.Resources.Polarity_TrueLabel);
            

            // Only descriptions that offer a default seed the value; otherwise the property keeps
            // whatever CreateBooleanProperty gave it.
            if (description is IUCKeyIdentificationDefault)
            {
                var collection = description as IUCKeyIdentificationDefault;
                var keyvalue = collection.CreateDefaultValue() as IUCKeyValueString;
                // Only the exact string "Positive" maps to 1 (true label); "Negative", a
                // differently cased "positive" or any other text maps to 0.
                property.Update(keyvalue.Value == "Positive" ? 1 : 0);
            }

            return new PolarityProperty(DDKName, property, RCID, logger, control);
        }
    }
}
