/*
 * Creates the Response method property, an integer with a lower limit of 1 whose upper limit and
 * unit come from the "TimeConstant" method resource description. Values 1 to 4 are named NoFilter,
 * Fast, Standard and Slow, and the initial value is 3. Sets go through SetMethodPropertyAction
 * together with the preflight action that reports manual execution.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.CMDriver;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class ResponseProperty : CMProperty
    {
        #region Constructors

        private ResponseProperty(string DDKKey, IProperty property, string rcKey, DriverLogger logger, IPDACMControl control)
             : base(
                PropertyType.GeneralMethodType(),
                DDKKey, property, rcKey, new SetMethodPropertyAction(), new PreflightSetMethodPropertyAction(logger, control))
        {
        }

        public static ResponseProperty Create(IDDK ddk, ICMDevice owner, IUCResourcesProvider rcResourceProvider, IPDACMControl control, DriverLogger logger)
        {
            IUCResources resources;
            rcResourceProvider.GetResourceInterface(RCResourceIdentifier.Method.ToStringExt(), out resources);
            IUCResourceDescriptions desObject = resources as IUCResourceDescriptions;

            // A missing description is logged as an error and null is returned, so callers must
            // handle getting no property.
            IUCKeyIdentification description = desObject.GetResourceDescription(RCID);
            if (description == null)
            {
                logger.LogMessage(EAuditLevel.Error , string.Format(Message.ERROR_FailedToCreateProperty, DDKName));
                return null;
            }
            // The description is expected to implement both the limit and unit interfaces, since
            // both are read without a type check.
            IUCKeyIdentificationLimitInt limitDescription = description as IUCKeyIdentificationLimitInt;
            IUCKeyIdentificationUnit unitDescription = description as IUCKeyIdentificationUnit;

            // The resource minimum is not used; the range always starts at 1, so a resource
            // maximum of 4 gives 1 to 4.
            ITypeInt type = ddk.CreateInt(1, limitDescription.MaxValue);
            type.Unit = unitDescription.Unit;

            type.AddNamedValue("NoFilter", 1);
            type.AddNamedValue("Fast", 2);
            type.AddNamedValue("Standard", 3);
            type.AddNamedValue("Slow", 4);

            IIntProperty property = (IIntProperty)owner.AsIDevice().CreateProperty(DDKName, PropertyHelper.GetHelpText(PropertyHelp.ResourceManager, DDKName), type);
            property.Update(3);

            return new ResponseProperty(DDKName, property, RCID, logger, control);
        }

        #endregion Constructors

        #region Fields

        private static readonly string DDKName = "Response";

        private static readonly string RCID = "TimeConstant";

        #endregion Fields
    }
}
