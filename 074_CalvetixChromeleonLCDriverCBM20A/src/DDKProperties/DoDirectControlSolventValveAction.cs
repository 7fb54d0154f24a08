/*
 * Switches a valve setting on the instrument by sending a set request for one UC identifier, and
 * mirrors the value in the property only after the instrument confirms. The chosen integer is
 * mapped back to a device key through the possibleValue dictionary and built into a request by
 * DoDirectControlData.CreateSetPropertyRequestXml. The request is sent with DoRequestResponse, and
 * DoDirectControlData.ParseSetResponse decides success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    public class DoDirectControlSolventValveAction
        : ISetPropertyAction
    {
        private string _ucID;
        private DriverLogger _logger;
        private IDeviceControl _deviceControl;
        /// <summary>
        /// Maps device keys to the integers the property shows; a write needs exactly one key for
        /// the chosen integer.
        /// </summary>
        private Dictionary<string, int> _possibleValue;

        public DoDirectControlSolventValveAction(
            string ucID
            , IDeviceControl deviceControl
            , Dictionary<string, int> possibleValue
            , DriverLogger logger
        )
        {
            _ucID = ucID;
            _deviceControl = deviceControl;
            _possibleValue = possibleValue;
            _logger = logger;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            if (args.RunContext.IsManual == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.DDKRunState != DDKRunState.Idle)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.IsManualRun && !args.RetentionTime.Initial)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            SetIntPropertyEventArgs setIntProperty = args as SetIntPropertyEventArgs;
            if (!setIntProperty.NewValue.HasValue)
            {
                return;
            }

            IIntProperty WritableProperty = args.Property as IIntProperty;
            if (WritableProperty == null || !setIntProperty.NewValue.HasValue)
            {
                return;
            }
            int newValue = setIntProperty.NewValue.Value;

            var dc = _deviceControl as IDeviceControlDirect;
            if (dc == null)
            {
                return;
            }

            // The UC property is read under the Method category only to check that _ucID exists as
            // a key-value string; its value is not used in the request.
            var category = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            var uc = dc.GetProperty(category, _ucID);
            if (uc == null || !(uc is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString))
            {
                _logger.Trace("Failed to Set Mixing Valve Position.");
                return;
            }

            if (!_possibleValue.ContainsValue(newValue))
            {
                return;
            }

            // Two or more keys sharing the chosen integer end the call without a request, e.g.
            // keys A and B both mapped to 1 with value 1.
            if (_possibleValue.Where(x => x.Value == newValue).Count() != 1)
            {
                return;
            }

            var newKeyValue = _possibleValue.Where(x => x.Value == newValue).First();

            var reqStatusXml = DoDirectControlData.CreateSetPropertyRequestXml(_ucID, newKeyValue.Key);
            var outXml = "";
            dc.DoRequestResponse(reqStatusXml, out outXml, false);

            // A failed response is logged as a Message-level audit entry naming _ucID and leaves
            // the property at its old value.
            if (!DoDirectControlData.ParseSetResponse(outXml, _logger))
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format("{0} - Failed to set on instrument.", _ucID));
                return;
            }


            // The property changes only here, after the instrument has accepted the key.
            WritableProperty.Update(newValue);

            return;
        }
    }

}
