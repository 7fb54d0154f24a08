/*
 * Converts Chromeleon DDK symbols and program steps into driver PropertyValueIds, and converts an
 * ID back into a symbol. In the forward direction, a step's symbol is walked up to its device or
 * module. The module ID, order, logical ID and optional signal ID are read from that owner's
 * system children and combined with the symbol's own name and struct name. The reverse lookup
 * searches a symbol table for a device or module whose identifiers match the ID, then picks the
 * keyed child. A missing identifier makes every lookup return null instead of a partial result.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
    using Dionex.Chromeleon.DDK.V2.Symbols.Client;

    using Calvetix.ChromeleonGCDriver.AbstructConfig;
    using Calvetix.ChromeleonGCDriver.PropertyConverter;

    public class PGMIDFactory
    {
        /// <summary>
        /// Step names in this list always count as time steps, even when they sit at the initial
        /// time; GetPropertyType consults it.
        /// </summary>
        private readonly List<string> RT_ZERO_AS_TIMESTEPS = new List<string>()
        {
            "AcqOn",
            "AcqOff",
            "Inject"
        };

        /// <summary>
        /// Looks at most two levels up. A parameter directly under a device returns that device.
        /// Temperature.Nominal returns the device that holds the Temperature struct. Anything
        /// nested deeper, or whose owner is neither a device nor a module, returns null.
        /// </summary>
        private ISymbol GetDeviceChannelSymbol(ISymbol stepSymbol)
        {
            var parent = stepSymbol.Parent;
            if (parent == null)
            {
                return null;
            }

            if (parent.Type == SymbolType.Device || parent.Type == SymbolType.Module)
            {
                return parent;
            }

            var gradeParent = parent.Parent;
            if (gradeParent == null)
            {
                return null;
            }

            if (gradeParent.Type != SymbolType.Device && gradeParent.Type != SymbolType.Module)
            {
                return null;
            }

            return gradeParent;
        }

        private void GetName(ISymbol stepSymbol, out string ddkName, out string ddkParentName)
        {
            var parent = stepSymbol.Parent;
            // Only a struct parent (the driver's IStruct, e.g. Temperature of Temperature.Nominal)
            // contributes a parent name; device or module parents yield an empty string, which
            // later means "child of the device directly".
            ddkParentName = parent != null ? (parent.Type == SymbolType.Struct ? parent.Name : String.Empty) : String.Empty;
            ddkName = stepSymbol.Name;
        }

        /// <summary>
        /// Checks run in order, so ramp syntax wins over everything else. An AcqOn, AcqOff or
        /// Inject step at the initial time stays Time, while any other step there becomes Initial.
        /// </summary>
        private EPropertyValueType GetPropertyType(ISymbolStep step)
        {
            if (step.Symbol.IsRampSyntax)
            {
                return EPropertyValueType.Ramp;
            }

            if (!this.RT_ZERO_AS_TIMESTEPS.Contains(step.Symbol.Name))
            {
                if (step.TimeStep.Time.IsInitial)
                {
                    return EPropertyValueType.Initial;
                }
            }

            return EPropertyValueType.Time;
        }

        /// <summary>
        /// A bare symbol has no time step, so its ID is always of the Initial type.
        /// </summary>
        public PropertyValueId Create(ISymbol stepSymbol)
        {
            var deviceOrChSymbol = this.GetDeviceChannelSymbol(stepSymbol);
            if (deviceOrChSymbol == null)
            {
                return null;
            }

            IStringProperty moduleIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_MODULE_ID) as IStringProperty);
            if (moduleIDSymbol == null)
            {
                return null;
            }

            INumericProperty orderSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_ORDER_ID) as INumericProperty);
            // An unset order makes the whole ID unavailable instead of defaulting the order.
            if (orderSymbol == null || orderSymbol.Value == null)
            {
                return null;
            }

            int order = System.Convert.ToInt32(orderSymbol.Value);

            IStringProperty logicalIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID) as IStringProperty);
            if (logicalIDSymbol == null)
            {
                return null;
            }

            // Module ID plus order identify the module instance; for example, two identical
            // modules differ only by order 1 and 2.
            var unitiqueID = new UCIFUniqueID(moduleIDSymbol.Value, order);
            string name = string.Empty;
            string parentName = string.Empty;
            this.GetName(stepSymbol, out name, out parentName);

            // Channels that carry a signal ID put it into the ID, which marks it as belonging to a
            // signal rather than a plain device.
            IStringProperty signalIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_SIGNAL_ID) as IStringProperty);
            if (signalIDSymbol != null)
            {
                return new PropertyValueId(EPropertyValueType.Initial, unitiqueID, name, parentName, logicalIDSymbol.Value, signalIDSymbol.Value);
            }

            return new PropertyValueId(EPropertyValueType.Initial, unitiqueID, name, parentName, logicalIDSymbol.Value);
        }

        /// <summary>
        /// Builds the same identity as Create(ISymbol), except that the value type comes from the
        /// step's ramp flag, name and time.
        /// </summary>
        public PropertyValueId Create(ISymbolStep step)
        {
            var symbol = step.Symbol;
            var deviceOrChSymbol = this.GetDeviceChannelSymbol(symbol);
            if (deviceOrChSymbol == null)
            {
                return null;
            }

            IStringProperty moduleIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_MODULE_ID) as IStringProperty);
            if (moduleIDSymbol == null)
            {
                return null;
            }

            INumericProperty orderSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_ORDER_ID) as INumericProperty);
            if (orderSymbol == null || orderSymbol.Value == null)
            {
                return null;
            }

            int order = System.Convert.ToInt32(orderSymbol.Value);

            IStringProperty logicalIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID) as IStringProperty);
            if (logicalIDSymbol == null)
            {
                return null;
            }

            var valueType = this.GetPropertyType(step);
            var unitiqueID = new UCIFUniqueID(moduleIDSymbol.Value, order);
            string name = string.Empty;
            string parentName = string.Empty;
            this.GetName(symbol, out name, out parentName);

            IStringProperty signalIDSymbol = (deviceOrChSymbol.Child(InternalDDKPropertyID.SYSTEM_SIGNAL_ID) as IStringProperty);
            if (signalIDSymbol != null)
            {
                return new PropertyValueId(valueType, unitiqueID, name, parentName, logicalIDSymbol.Value, signalIDSymbol.Value);
            }

            return new PropertyValueId(valueType, unitiqueID, name, parentName, logicalIDSymbol.Value);
        }

        /// <summary>
        /// Depth-first search over the root's devices, then its modules, that returns the first
        /// match. A child missing its module ID, logical ID or order is skipped along with
        /// everything beneath it.
        /// </summary>
        private ISymbol GetDeviceSymbol(ISymbol rootSymbol, PropertyValueId id)
        {
            List<ISymbol> devices = new List<ISymbol>();
            var deviceList = rootSymbol.ChildrenOfType(SymbolType.Device);
            foreach (var device in deviceList)
            {
                devices.Add(device);
            }

            var moduelList = rootSymbol.ChildrenOfType(SymbolType.Module);
            foreach (var module in moduelList)
            {
                devices.Add(module);
            }

            foreach (var device in devices)
            {
                var deviceAttrID = (device.Child(InternalDDKPropertyID.SYSTEM_MODULE_ID) as IStringProperty);
                if (deviceAttrID == null)
                {
                    continue;
                }

                var deviceLogicalID = (device.Child(InternalDDKPropertyID.SYSTEM_LOGICAL_ID) as IStringProperty);
                if (deviceLogicalID == null)
                {
                    continue;
                }

                var deviceOrder = (device.Child(InternalDDKPropertyID.SYSTEM_ORDER_ID) as INumericProperty);
                if (deviceOrder == null || deviceOrder.Value == null)
                {
                    continue;
                }

                var order = System.Convert.ToInt32(deviceOrder.Value);

                var deviceSignalID = (device.Child(InternalDDKPropertyID.SYSTEM_SIGNAL_ID) as IStringProperty);
                // A child whose signal status differs from the ID's, such as a device without a
                // signal ID when a signal is wanted, is never the match itself. Only its children
                // are searched.
                if ((id.IsSignal() && deviceSignalID == null) || (!id.IsSignal() && deviceSignalID != null))
                {
                    var gradeSymbol = this.GetDeviceSymbol(device, id);
                    if (gradeSymbol == null)
                    {
                        continue;
                    }

                    return gradeSymbol;
                }

                var symbolID = new UCIFUniqueID(deviceAttrID.Value, order);
                // A child is accepted only when the unique ID, logical ID and any signal ID all
                // agree. An inject ID additionally needs the child to have an Inject symbol. On
                // any mismatch the search descends into the child before moving on to its
                // siblings.
                if (!id.UCIFId.AreSame(symbolID) ||
                    id.GetLogicalDeviceID() != deviceLogicalID.Value ||
                    (deviceSignalID != null && deviceSignalID.Value != id.GetSignalID()) ||
                    (id.IsDDKInject() && device.Child("Inject") == null))
                {
                    var gradeSymbol = this.GetDeviceSymbol(device, id);
                    if (gradeSymbol == null)
                    {
                        continue;
                    }

                    return gradeSymbol;
                }

                return device;
            }

            return null;
        }

        /// <summary>
        /// Reverse of Create: an empty Parent means the key is a direct child of the device.
        /// Otherwise the key is looked up under the struct child with that name.
        /// </summary>
        public ISymbol Create(ISymbolTable symbolTable, PropertyValueId id)
        {
            var deviceSymbol = this.GetDeviceSymbol(symbolTable, id);
            if (deviceSymbol == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(id.Parent))
            {
                return deviceSymbol.Child(id.Key);
            }

            var parentSymbol = deviceSymbol.Child(id.Parent);

            return parentSymbol.Child(id.Key);
        }
    }
}
