/*
 * Writes a requested new value straight into a DDK property symbol with Update, without passing it
 * to any instrument. Set-property handlers such as the demo action call it.
 */
using System;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    /// <summary>
    /// This class updates property of DDK without instruments notification.
    /// </summary>
    public class DDKPropertyUpdater
    {
        /// <summary>
        /// Updates the property only.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public static void UpdatePropertyOnly(SetPropertyEventArgs args)
        {
            // The symbol type selects the typed event args and property interface. Both casts
            // depend on args and property matching that type, and a mismatch throws
            // InvalidCastException.
            switch (args.Property.Type)
            {
                case SymbolType.DoubleProperty:
                    SetDoublePropertyEventArgs doubleSetArgs = (SetDoublePropertyEventArgs)args;
                    IDoubleProperty doubleProp = (IDoubleProperty)args.Property;
                    doubleProp.Update(doubleSetArgs.NewValue);
                    break;

                case SymbolType.IntProperty:
                    SetIntPropertyEventArgs intSetArgs = (SetIntPropertyEventArgs)args;
                    IIntProperty intProp = (IIntProperty)args.Property;
                    intProp.Update(intSetArgs.NewValue);
                    break;

                case SymbolType.StringProperty:
                    SetStringPropertyEventArgs stringSetArgs = (SetStringPropertyEventArgs)args;
                    IStringProperty stringProp = (IStringProperty)args.Property;
                    stringProp.Update(stringSetArgs.NewValue);
                    break;

                // Any other symbol type is ignored, and the property keeps its old value.
                default:
                    break;
            }
        }
    }
}
