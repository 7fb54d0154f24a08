/*
 * Rejects a time-program change of channel 1's emission wavelength while UseEmZeroOrder is on. The
 * constructor builds two IDs. ValidateValues reads the zero-order switch first and looks for a
 * wavelength entry only when the switch is nonzero. Any wavelength entry found is reported with
 * its time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DataValidator;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators.Resources;

namespace Calvetix.ChromeleonLCDriver.CBM20A.CustomValidators
{
    /// <summary>
    /// While channel 1 uses the zero-order emission (UseEmZeroOrder on), its emission wavelength
    /// cannot be changed in the time program.
    /// </summary>
    public class RFUseEmZeroOrderValidator : IPropertyValidator
    {
        private const string USE_EM_ZERO_ORDER_DDK_NAME = "UseEmZeroOrder";
        private const string EM_WAVELENGTH_DDK_NAME = "EmWavelength";
        private const string SIGNAL_ID = "Signal1";
        private string _useEmZeroOrderID;
        private string _emWavelengthTimeID;

        public RFUseEmZeroOrderValidator(IDeviceSettings deviceSettings)
        {
            _useEmZeroOrderID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, string.Empty, USE_EM_ZERO_ORDER_DDK_NAME, false);
            // Unlike the switch ID, this one carries the Signal1 prefix and a true final flag.
            _emWavelengthTimeID = PropertyIDCreator.CreateDDKID(deviceSettings.UnitID, deviceSettings.DeviceOrder, SIGNAL_ID, EM_WAVELENGTH_DDK_NAME, true);
        }

        public string ValidatorID { get { return "RFUseEmZeroOrderValidator"; } }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _useEmZeroOrderID, _emWavelengthTimeID };
        }

        public ValidateResult ValidateValues(List<IPropertyValueInternal> targetCollection)
        {
            // FirstOrDefault means the first zero-order entry decides, whereas the pump validators
            // take the last.
            var zeroOrder = targetCollection.FirstOrDefault(one => one.ID == _useEmZeroOrderID);
            if (zeroOrder == null) { return ValidateResult.OK(); }

            int zeroOrderValue;
            // The switch is read as an int. An unreadable value is reported under the zero-order
            // name.
            if (!zeroOrder.TryGetValue(out zeroOrderValue)) { return ValidateResult.Error(USE_EM_ZERO_ORDER_DDK_NAME, true); }
            // Zero means the switch is off, so any wavelength entry is allowed.
            if (zeroOrderValue == 0) { return ValidateResult.OK(); }

            // Only the first wavelength entry is reported, even if several exist.
            var step = targetCollection.FirstOrDefault(one => one.ID == _emWavelengthTimeID);
            if (step != null)
            {
                // The message starts with the entry's time formatted through the TimeFormat
                // resource, followed by the zero-order text.
                string timeMessage = String.Format(ValidateMessage.TimeFormat, step.Time);
                // The result is attributed to "Signal1.EmWavelength" and passes false where the
                // pump validators pass true.
                return new ValidateResult(SIGNAL_ID + "." + EM_WAVELENGTH_DDK_NAME, timeMessage + " " + ValidateMessage.RF_EmZeroOrder, false);
            }
            return ValidateResult.OK();
        }

        public ValidateResult ValidateValuesStandAlone(List<IPropertyValueInternal> targetCollection)
        {
            return ValidateValues(targetCollection);
        }

        /// <summary>
        /// Returns false, so this is not treated as a flow-device validator.
        /// </summary>
        public bool IsFlowDeviceValidator() { return false; }
    }
}
