/*
 * Writes the new value carried by a DDK set-property event into the property itself, and chooses
 * the event and property interfaces by the symbol type. Int, double and string properties are
 * updated; any other type is left untouched.
 */
using System;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    public class DDKPropertyUpdater
    {
        public static void UpdatePropertyOnly(SetPropertyEventArgs args)
        {
            // The casts depend on the event args subtype matching args.Property.Type. A mismatched
            // pair throws InvalidCastException.
            switch (args.Property.Type)
            {
                case SymbolType.IntProperty:
                    {
                        var setEventArgs = (SetIntPropertyEventArgs)args;
                        var intProperty = (IIntProperty)args.Property;
                        intProperty.Update(setEventArgs.NewValue);
                        break;
                    }
                case SymbolType.DoubleProperty:
                    {
                        var setEventArgs = (SetDoublePropertyEventArgs)args;
                        var doubleProperty = (IDoubleProperty)args.Property;
                        doubleProperty.Update(setEventArgs.NewValue);
                        break;
                    }
                case SymbolType.StringProperty:
                    {
                        var setEventArgs = (SetStringPropertyEventArgs)args;
                        var stringProperty = (IStringProperty)args.Property;
                        stringProperty.Update(setEventArgs.NewValue);
                        break;
                    }
                // Symbol types other than the three above are ignored without an error.
                default:
                    break;
            }
        }
    }
}
