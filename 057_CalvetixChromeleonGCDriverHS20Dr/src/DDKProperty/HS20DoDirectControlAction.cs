/*
 * Sends a property change straight to the device only during a manual context while the device is
 * idle and, in a manual run, only at the initial retention time. In every other case the value is
 * stored on the property alone. Int and double values are formatted as text, with int values
 * optionally replaced by their label from the possibles table. The text is wrapped in request XML
 * with the stored category and command ID and sent through the direct-control interface. The
 * reply's root text is then checked against the success text, and a failure is only logged, so the
 * property is still updated with the new value.
 */
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver.DDKProperty
{
    public class HS20DoDirectControlAction : ISetPropertyAction
    {
        /// <summary>
        /// Compared against the whole text content of the response root element.
        /// </summary>
        internal static readonly string COMMAND_RESULT_SUCCESS = "true";

        private readonly DriverLogger _logger;
        private readonly IDeviceControl _deviceControl;
        private readonly IPropertyUpdator _updater;
        private readonly string _ddkName = "";
        private EnumCategoryParam _category;
        private string _commandID = "";
        /// <summary>
        /// Maps labels to int values. When present, an int is sent as its label: with
        /// {"Off":0,"On":1}, a new value of 1 sends "On".
        /// </summary>
        private Dictionary<string, int> _possibles;

        public HS20DoDirectControlAction(string ddkName, IDeviceControl deviceControl, IPropertyUpdator updator, DriverLogger logger, EnumCategoryParam category, string commandID, Dictionary<string, int> possibles)
        {
            _ddkName = ddkName;
            _deviceControl = deviceControl;
            _updater = updator;
            _logger = logger;
            _category = category;
            _commandID = commandID;
            _possibles = possibles;
        }

        public void Execute(SetPropertyEventArgs args)
        {
            // Changes outside a manual run context, such as those coming from a running method,
            // are only recorded on the property.
            if (args.RunContext.IsManual == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // While the device is not idle, or during a manual run for a step not at the initial
            // retention time, the value is stored but not sent.
            if (_deviceControl.DDKRunState != DDKRunState.Idle)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }
            if (_deviceControl.IsManualRun == true && args.RetentionTime.Initial == false)
            {
                DDKPropertyUpdater.UpdatePropertyOnly(args);
                return;
            }

            // Devices without direct control drop the change; not even the property is updated.
            IDeviceControlDirect directControl = _deviceControl as IDeviceControlDirect;
            if (directControl == null)
            {
                return;
            }

            SetIntPropertyEventArgs p1 = args as SetIntPropertyEventArgs;
            IIntProperty p2 = args.Property as IIntProperty;
            // An int argument without a value falls through to the double check. There the cast
            // fails, so nothing happens.
            if (p1 != null)
            {
                if (p1.NewValue.HasValue == true)
                {
                    SetIntProperty(directControl, p1, p2);
                    return;
                }
            }
            SetDoublePropertyEventArgs p3 = args as SetDoublePropertyEventArgs;
            IDoubleProperty p4 = args.Property as IDoubleProperty;
            if (p3 != null)
            {
                if (p3.NewValue.HasValue == true)
                {
                    SetDoubleProperty(directControl, p3, p4);
                }
            }
        }

        private void SetIntProperty(IDeviceControlDirect directControl, SetIntPropertyEventArgs args, IIntProperty property)
        {
            string value = args.NewValue.Value.ToString();
            if (_possibles != null)
            {
                // An int with no label in the table yields a null key, so nothing is sent and the
                // property keeps its old value.
                value = _possibles.FirstOrDefault(x => x.Value == args.NewValue.Value).Key;
                if (string.IsNullOrEmpty(value) == true)
                {
                    _logger.LogMessage(EAuditLevel.Error, string.Format("This value is unavailable.", _ddkName));
                    return;
                }
            }
            string request = HS20DoDirectControlData.CreateRequestXml(_category, _commandID, value);
            string response = "";
            // Only the response text is used; the return value of the call is not read.
            directControl.DoRequestResponse(request, out response, true);
            ParseResponse(response);
            property.Update(args.NewValue);
        }

        private void SetDoubleProperty(IDeviceControlDirect directControl, SetDoublePropertyEventArgs args, IDoubleProperty property)
        {
            // Invariant culture keeps a dot decimal separator, so 1.5 is sent as "1.5" regardless
            // of the machine locale.
            string request = HS20DoDirectControlData.CreateRequestXml(_category, _commandID, args.NewValue.Value.ToString(CultureInfo.InvariantCulture));
            string response = "";
            directControl.DoRequestResponse(request, out response, true);
            ParseResponse(response);
            property.Update(args.NewValue);
        }

        private void ParseResponse(string response)
        {
            if (string.IsNullOrEmpty(response) == true)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("{0} is unavailable now.", _ddkName));
                return;
            }
            // XElement.Parse throws on non-empty text that is not well-formed XML. The exception
            // leaves Execute before the property is updated.
            XElement responseElement = XElement.Parse(response);
            if (responseElement.Value != COMMAND_RESULT_SUCCESS)
            {
                _logger.LogMessage(EAuditLevel.Error, string.Format("{0} is unavailable now.", _ddkName));
            }
        }
    }
}
