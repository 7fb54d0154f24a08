/*
 * A DDK property that needs monitoring and writes its set straight to the instrument. A set action
 * decides what is sent: a UC value or a mapped controller command. Sets are sent only while the
 * run is manual, idle and at its initial time, and other sets only store the value. Update
 * refreshes the shown value by passing the current instrument status to the updator.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// A DDK property whose set goes straight to the instrument (direct control) and whose shown
    /// value follows the module status through its updator.
    /// </summary>
    public partial class DoDirectControlProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        private readonly IDoDirectControlUpdator _updator;
        private readonly DriverLogger _logger;

        /// <summary>
        /// The category defaults to Status. Every instance gets the NeedsMonitoring option.
        /// </summary>
        public DoDirectControlProperty(string ddkKey, IProperty property, string ucKey, IDeviceControl control,
            ISetPropertyAction setAction, ISetPropertyAction preflightAction, IDoDirectControlUpdator updator,
            DriverLogger logger, PropertyCategory category = PropertyCategory.Status)
            : base(new PropertyType(category, PropertyOption.NeedsMonitoring), ddkKey, property, ucKey, setAction, preflightAction)
        {
            _control = control;
            _updator = updator;
            _logger = logger;
        }

        public void Update()
        {
            // Without an updator or a control, the shown value is never refreshed.
            if (_updator == null || _control == null)
            {
                return;
            }
            // A fresh instrument status is fetched on every Update call.
            _updator.Update(_property, _control.GetInstrumentStatus(false), _logger);
        }

        public static ICMProperty CreateIntControlProperty(string ddkKey, string ucKey, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod, DoDirectControlData.EnumSetPropertyType setType)
        {
            // setType selects how the int is encoded when it is sent.
            return new DoDirectControlProperty(ddkKey, property, ucKey, control, new SetValueAction(ucKey, control, logger, setType),
                new PreflightDoDirectControlAction(control, logger), updator, logger, GetCategory(notUseInMethod));
        }

        public static ICMProperty CreateDoubleControlProperty(string ddkKey, string ucKey, IDoubleProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod)
        {
            return new DoDirectControlProperty(ddkKey, property, ucKey, control, new SetValueAction(ucKey, control, logger, DoDirectControlData.EnumSetPropertyType.Normal),
                new PreflightDoDirectControlAction(control, logger), updator, logger, GetCategory(notUseInMethod));
        }

        /// <summary>
        /// Setting the bool value sends the controller command mapped to it.
        /// </summary>
        public static ICMProperty CreateBoolControlProperty(string ddkName, Dictionary<bool, string> commandMap, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod)
        {
            // The false command doubles as the UC key, so the map must contain false.
            return new DoDirectControlProperty(ddkName, property, commandMap[false], control, new ControllerCommandAction(commandMap, control, logger),
                new PreflightDoDirectControlAction(control, logger), updator, logger, GetCategory(notUseInMethod));
        }

        /// <summary>
        /// Like a bool control property, but an action only: it is never written into a method.
        /// </summary>
        public static ICMProperty CreateAction(string ddkName, Dictionary<bool, string> commandMap, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger)
        {
            // The Action category keeps this property out of methods whatever the caller wants,
            // unlike the LCi overload.
            return new DoDirectControlProperty(ddkName, property, commandMap[false], control, new ControllerCommandAction(commandMap, control, logger),
                new PreflightDoDirectControlAction(control, logger), updator, logger, PropertyCategory.Action);
        }

        /// <summary>
        /// A method value that may also be given as a ramp; the start value is set directly.
        /// </summary>
        public static ICMProperty CreateRamp(string ddkKey, string ucKey, IDoubleProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger)
        {
            // Always a method value, because notUseInMethod is fixed to false.
            property.OnSetRamp += new SetRampAction().Execute;
            return CreateDoubleControlProperty(ddkKey, ucKey, property, control, updator, logger, false);
        }

        private static PropertyCategory GetCategory(bool notUseInMethod)
        {
            // true gives Status; false gives Method.
            return notUseInMethod ? PropertyCategory.Status : PropertyCategory.Method;
        }

        /// <summary>
        /// Outside a manual, idle, initial-time set only the stored value changes.
        /// </summary>
        private static bool IsDirectControlTime(SetPropertyEventArgs args, IDeviceControl control)
        {
            // A manual, idle set gives true, unless a manual run is going and the set is not at
            // the initial time. A manual run at its initial time still gives true.
            return args.RunContext.IsManual
                && control.DDKRunState == DDKRunState.Idle
                && !(control.IsManualRun && !args.RetentionTime.Initial);
        }

        /// <summary>
        /// Writes the new value into the module's method value of the UC key.
        /// </summary>
        private class SetValueAction : ISetPropertyAction
        {
            private readonly string _ucKey;
            private readonly IDeviceControl _control;
            private readonly DriverLogger _logger;
            private readonly DoDirectControlData.EnumSetPropertyType _setType;

            public SetValueAction(string ucKey, IDeviceControl control, DriverLogger logger, DoDirectControlData.EnumSetPropertyType setType)
            {
                _ucKey = ucKey;
                _control = control;
                _logger = logger;
                _setType = setType;
            }

            public void Execute(SetPropertyEventArgs args)
            {
                var dc = _control as IDeviceControlDirect;
                // Outside direct-control time, or without direct control, only the stored value
                // changes.
                if (dc == null || !IsDirectControlTime(args, _control))
                {
                    DDKPropertyUpdater.UpdatePropertyOnly(args);
                    return;
                }

                IUCKeyValue keyValue = null;
                var intArgs = args as SetIntPropertyEventArgs;
                var doubleArgs = args as SetDoublePropertyEventArgs;
                if (intArgs != null && intArgs.NewValue.HasValue)
                {
                    int value = intArgs.NewValue.Value;
                    // For Boolean, any nonzero value sends true. For OffsetOne, the value is sent
                    // one higher, so 0 goes out as 1. Any other type sends the value unchanged.
                    switch (_setType)
                    {
                        case DoDirectControlData.EnumSetPropertyType.Boolean:
                            keyValue = new UCKeyValueBool(_ucKey, value != 0).GetInterface();
                            break;
                        case DoDirectControlData.EnumSetPropertyType.OffsetOne:
                            keyValue = new UCKeyValueInt(_ucKey, value + 1).GetInterface();
                            break;
                        default:
                            keyValue = new UCKeyValueInt(_ucKey, value).GetInterface();
                            break;
                    }
                }
                else if (doubleArgs != null && doubleArgs.NewValue.HasValue)
                {
                    keyValue = new UCKeyValueDouble(_ucKey, doubleArgs.NewValue.Value).GetInterface();
                }
                // Neither an int nor a double value leaves keyValue null. The method then returns
                // without sending anything and without updating the stored value.
                if (keyValue == null)
                {
                    return;
                }

                // Sent as the module's direct-control request: a module may refuse edits of its
                // method resource (LC2030) and the demo keeps the values such requests set.
                string response;
                dc.DoRequestResponse(DoDirectControlData.CreateSetPropertyRequestXml(keyValue), out response, false);
                // When the parsed response reports failure, the stored value stays as it was, so
                // the display keeps the instrument's value.
                if (!DoDirectControlData.ParseSetResponse(response, _logger))
                {
                    _logger.LogMessage(EAuditLevel.Message, string.Format("{0} - Failed to set on instrument.", _ucKey));
                    return;
                }
                DDKPropertyUpdater.UpdatePropertyOnly(args);
            }
        }

        /// <summary>
        /// Sends the controller command mapped to the new bool value.
        /// </summary>
        private class ControllerCommandAction : ISetPropertyAction
        {
            private readonly Dictionary<bool, string> _commandMap;
            private readonly IDeviceControl _control;
            private readonly DriverLogger _logger;

            public ControllerCommandAction(Dictionary<bool, string> commandMap, IDeviceControl control, DriverLogger logger)
            {
                _commandMap = commandMap;
                _control = control;
                _logger = logger;
            }

            public void Execute(SetPropertyEventArgs args)
            {
                var dc = _control as IDeviceControlDirect;
                var intArgs = args as SetIntPropertyEventArgs;
                // Any of these conditions means the value is stored but no command is sent.
                if (dc == null || intArgs == null || !intArgs.NewValue.HasValue || !IsDirectControlTime(args, _control))
                {
                    DDKPropertyUpdater.UpdatePropertyOnly(args);
                    return;
                }

                // Any nonzero value picks the true command. For example, 1 picks the on command.
                string command = _commandMap[intArgs.NewValue.Value != 0];
                string response;
                // Unlike SetValueAction, the response is not parsed, and the stored value is
                // always updated after sending.
                dc.DoRequestResponse(DoDirectControlData.CreateControlRequestXml(command, string.Empty), out response, true);
                _logger.LogMessage(EAuditLevel.Message, string.Format("Executed {0} command.", command));
                DDKPropertyUpdater.UpdatePropertyOnly(args);
            }
        }
    }
}
