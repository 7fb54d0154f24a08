/*
 * Refreshes a driver property from device status. Update reads the status key named by UCKey from
 * the device control. When the value is a string and the key defines a list of possible strings,
 * the value is turned into its position in that list. The result then goes to the property
 * updater. The constructor also hooks an optional ramp action to the property's ramp event, while
 * the set and preflight-set actions are handed to the base class.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    public class HS20CMProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        private readonly IPropertyUpdator _updater;
        private DriverLogger _logger;

        public HS20CMProperty(PropertyType type, string ddkKey, IProperty property, string ucKey,
            IDeviceControl control,
            IPropertyUpdator updator, DriverLogger logger,
            ISetPropertyAction setPropertyAction, ISetPropertyAction priflightSetAction,
            ISetRampAction setRampAction) :
            base(type, ddkKey, property, ucKey, setPropertyAction, priflightSetAction)
        {
            _control = control;
            _logger = new DriverLogger(this, string.Empty);
            _updater = updator;
            _logger = logger;
            if (setRampAction != null)
            {
                property.OnSetRamp += setRampAction.Execute;
                return;
            }
        }

        public void Update()
        {
            // Without an updater or a status key there is nothing to refresh from, so the property
            // keeps whatever value it has.
            if (_updater == null || string.IsNullOrEmpty(UCKey) == true)
            {
                return;
            }
            IUCKeyValue value = _control.GetStatusKeyValue(UCKey);
            if (value == null)
            {
                // A missing status value is logged under the DDK key and the property is left
                // unchanged.
                _logger.LogMessage(Infrastructure.EAuditLevel.Error, string.Format(Resources.Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }
            IUCKeyValue target = ConvertIfNeed(value);
            _updater.UpdateProperty(_property, target);
        }
        /// <summary>
        /// Non-string values pass through unchanged. For strings, the possible values [Off, On]
        /// with status "On" give an int key value 1 with the same ID. If the identification is not
        /// a string possible-values list, or the string is not listed, the original string value is
        /// returned.
        /// </summary>
        private IUCKeyValue ConvertIfNeed(IUCKeyValue sourceValue)
        {
            IUCKeyValueString stringKeyValue = sourceValue as IUCKeyValueString;
            if (stringKeyValue == null)
            {
                return sourceValue;
            }

            IUCKeyIdentificationPossibleValues source = _control.GetStatusKeyIdentification(sourceValue.ID) as IUCKeyIdentificationPossibleValues;
            IUCKeyIdentificationPossibleValuesString stringIdentification = source as IUCKeyIdentificationPossibleValuesString;
            if (stringIdentification == null)
            {
                return sourceValue;
            }

            var stringValues = stringIdentification.PossibleValues.ToList();
            var targetString = stringValues.FirstOrDefault(one => one.Value == stringKeyValue.Value);
            if (targetString == null)
            {
                return sourceValue;
            }

            // targetString is the first matching entry object, so IndexOf returns that first
            // position even when the list holds the same text more than once.
            int index = stringValues.IndexOf(targetString);
            return new UCKeyValueInt(sourceValue.ID, index).GetInterface();
        }
    }
}
