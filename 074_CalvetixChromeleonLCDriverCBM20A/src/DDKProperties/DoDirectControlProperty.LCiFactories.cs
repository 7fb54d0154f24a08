/*
 * Overloads of the factory methods that take the method and demo flags as parameters. They build
 * DoDirectControlProperty instances with the matching set action, preflight action and category.
 * CreatePumpValve lets several pump port and valve properties share one action, passed back and
 * forth through a ref parameter, which the caller must keep between calls.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// The factory forms the LCi series driver (part 091) calls: each takes whether the value stays
    /// out of the method, and the bool forms whether the action is refused in demo mode.
    /// </summary>
    public partial class DoDirectControlProperty
    {
        /// <summary>
        /// The false command doubles as the property's UC key, so the map must contain false.
        /// notUseInMethod selects Status instead of Method.
        /// </summary>
        public static ICMProperty Create(string ddkName, Dictionary<bool, string> commandMap, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod, bool notUseInDemo)
        {
            // Only these two factories pass notUseInDemo to the preflight action; the others use
            // its shorter constructor.
            return new DoDirectControlProperty(ddkName, property, commandMap[false], control, new ControllerCommandAction(commandMap, control, logger),
                new PreflightDoDirectControlAction(control, logger, notUseInDemo), updator, logger, GetCategory(notUseInMethod));
        }

        public static ICMProperty CreateAction(string ddkName, Dictionary<bool, string> commandMap, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod, bool notUseInDemo)
        {
            // Same as Create, except that notUseInMethod makes the property an Action instead of
            // Status.
            return new DoDirectControlProperty(ddkName, property, commandMap[false], control, new ControllerCommandAction(commandMap, control, logger),
                new PreflightDoDirectControlAction(control, logger, notUseInDemo), updator, logger, notUseInMethod ? PropertyCategory.Action : PropertyCategory.Method);
        }

        public static ICMProperty Create(string ddkKey, string ucKey, IDoubleProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod)
        {
            // Double properties are always sent with the Normal set type.
            return CreateDoubleControlProperty(ddkKey, ucKey, property, control, updator, logger, notUseInMethod);
        }

        public static ICMProperty Create(string ddkKey, string ucKey, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod, DoDirectControlData.EnumSetPropertyType setType)
        {
            return CreateIntControlProperty(ddkKey, ucKey, property, control, updator, logger, notUseInMethod, setType);
        }

        public static ICMProperty CreateRamp(string ddkKey, string ucKey, IDoubleProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod)
        {
            // The ramp handler is attached before the property is built, and each call attaches a
            // further handler to the same property.
            property.OnSetRamp += new SetRampAction().Execute;
            return CreateDoubleControlProperty(ddkKey, ucKey, property, control, updator, logger, notUseInMethod);
        }

        /// <summary>
        /// The pump's port and valve-position values share one set action (created by the first
        /// call and handed back through <paramref name="action"/>); it sets the UC value of the
        /// property being written.
        /// </summary>
        public static ICMProperty CreatePumpValve(string ddkKey, string ucKey, IIntProperty property, IDeviceControl control,
            IDoDirectControlUpdator updator, DriverLogger logger, bool notUseInMethod, ref ISetPropertyAction action)
        {
            // A null action, or one of another type, is replaced by a new PumpValveAction. Later
            // calls that pass the same variable then reuse it.
            var valveAction = action as PumpValveAction;
            if (valveAction == null)
            {
                valveAction = new PumpValveAction(control, logger);
                action = valveAction;
            }
            // Registering the same property again replaces its earlier UC key.
            valveAction.Add(property, ucKey);
            return new DoDirectControlProperty(ddkKey, property, ucKey, control, valveAction,
                new PreflightDoDirectControlAction(control, logger), updator, logger, GetCategory(notUseInMethod));
        }

        private class PumpValveAction : ISetPropertyAction
        {
            /// <summary>
            /// Each property has its own set action, so one shared handler writes the right UC key.
            /// </summary>
            private readonly Dictionary<IProperty, SetValueAction> _actions = new Dictionary<IProperty, SetValueAction>();
            private readonly IDeviceControl _control;
            private readonly DriverLogger _logger;

            public PumpValveAction(IDeviceControl control, DriverLogger logger)
            {
                _control = control;
                _logger = logger;
            }

            public void Add(IProperty property, string ucKey)
            {
                // Valve and port values are always sent as plain ints.
                _actions[property] = new SetValueAction(ucKey, _control, _logger, DoDirectControlData.EnumSetPropertyType.Normal);
            }

            public void Execute(SetPropertyEventArgs args)
            {
                SetValueAction setAction;
                // A set on an unregistered property only updates the stored value.
                if (args.Property == null || !_actions.TryGetValue(args.Property, out setAction))
                {
                    DDKPropertyUpdater.UpdatePropertyOnly(args);
                    return;
                }
                setAction.Execute(args);
            }
        }
    }
}
