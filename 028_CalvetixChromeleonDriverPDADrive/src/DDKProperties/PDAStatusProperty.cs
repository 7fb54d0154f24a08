/*
 * Mirrors one status value of the control into a DDK property of integer, double or string type.
 * The constructor picks a value updater once from the property's runtime interface. Update, used
 * for monitoring, fetches the Status resource under the RC key and hands it to that updater.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using IInt = Calvetix.ChromeleonDriver.CMDriver.ICMDevice;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonDriver.DataValidator;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    class PDAStatusProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IPDACMControl _control;
        private readonly DriverLogger _logger;
        private readonly IValueUpdater _updater;

        public PDAStatusProperty(string DDKKey, IProperty property, string rcKey, DriverLogger logger, IPDACMControl control)
            : base(PropertyType.GeneralStatusType(), DDKKey, property, rcKey)
        {
            _control = control;
            _logger = logger;
            _updater = CreateUpdater(property);
        }

        /// <summary>
        /// Checks run int, double, string in that order, so the first matching interface wins; any
        /// other property type gets null, which makes Update do nothing.
        /// </summary>
        private IValueUpdater CreateUpdater(IProperty property)
        {
            if (property is IIntProperty)
            {
                return new IntOrBoolValueUpdater(property as IIntProperty);
            }

            if (property is IDoubleProperty)
            {
                return new DoubleValueUpdater(property as IDoubleProperty);
            }

            if (property is IStringProperty)
            {
                return new StringValueUpdater(property as IStringProperty);
            }

            return null;
        }

        public void Update()
        {
            if(_updater == null)
            {
                return;
            }

            var rc = _control.GetProperty(RCResourceIdentifier.Status, RCKey);
            // A missing value is logged at Message level and the property keeps its last value.
            if (rc == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }

            _updater.Update(rc);
        }
    }
}
