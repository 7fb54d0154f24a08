/*
 * Creates and refreshes the Chromeleon integer property LampMode, which accepts only the named
 * values Off (0) and UV (1). Create looks up the method resource description for the RC key "Lamp"
 * and takes the allowed range from its possible values. It registers the property on the owner
 * device with preflight and set handlers that share the logger and control, and seeds it with the
 * description's default when one exists. Update is the monitoring side: it reads the Status
 * resource "Lamp" from the control and copies that integer into the same property.
 */
using System.Linq;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using IInt = Calvetix.ChromeleonDriver.CMDriver.ICMDevice;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class LampModeProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// Shared by all instances: a configuration property that also asks for monitoring,
        /// matching the class implementing ICMMonitoringPropery with its Update method.
        /// </summary>
        private static readonly PropertyType _type = new PropertyType(PropertyCategory.Config, PropertyOption.NeedsMonitoring);

        private static readonly string DDKName = "LampMode";
        private static readonly string RCID = "Lamp";

        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;

        private LampModeProperty(string DDKKey, IProperty property, string rcKey, IPDACMControl control, DriverLogger logger)
            : base(_type, DDKKey, property, rcKey)
        {
            _control = control;
            _logger = logger;
        }

        /// <summary>
        /// Returns null, after logging an error, when the method descriptions have no "Lamp" entry,
        /// so callers must cope with a missing property.
        /// </summary>
        public static LampModeProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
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

            var indescription = description as IUCKeyIdentificationPossibleValuesInt;
            // The range spans the smallest to largest possible value, e.g. possible values {0, 1}
            // give 0..1, which covers both names added below.
            var type = ddk.CreateInt(indescription.PossibleValues.Min(), indescription.PossibleValues.Max());
            type.AddNamedValue("Off", 0);
            type.AddNamedValue("UV", 1);
            type.NamedValuesOnly = true;

            var property = owner.AsIDevice().CreateProperty(DDKName, PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName), type);
            property.OnPreflightSetProperty += new PreflightSetLampPropertyAction(logger, control).Execute;
            property.OnSetProperty += new SetLampPropertyAction(logger, control).Execute;

            if (description is IUCKeyIdentificationDefault)
            {
                var collection = description as IUCKeyIdentificationDefault;
                var keyvalue = collection.CreateDefaultValue() as IUCKeyValueInt;
                property.Update(keyvalue.Value);
            }

            return new LampModeProperty(DDKName, property, RCID, control, logger);
        }

        public void Update()
        {
            var rc = _control.GetProperty(RCResourceIdentifier.Status, "Lamp") as IUCKeyValueInt;
            // A missing status value is logged at Message level and the property keeps its last
            // value.
            if (rc == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            var property = _property as IIntProperty;

            property.Update(rc.Value);

        }


    }
}
