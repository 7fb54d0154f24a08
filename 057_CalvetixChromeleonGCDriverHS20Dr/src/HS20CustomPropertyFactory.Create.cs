/*
 * Creates typed DDK properties on a device, structure or channel symbol and gives each one its
 * starting value. The three public overloads differ only in value type. Each passes two factories
 * to the generic helper: one for a standard property, and one for an ordinary property that
 * carries the DDK ID and help text. It then calls Update with the new value on whatever the helper
 * returns.
 */
using System;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.HS20.Driver
{
    /// <summary>
    /// Creates a DDK property under its owner symbol (device, structure or channel) and sets its current value.
    /// </summary>
    public partial class HS20CustomPropertyFactory
    {
        public static IIntProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeInt type, int newValue)
        {
            IIntProperty property = CreateProperty(ownerSymbol, ddkID, helpText, (o, id) => o.CreateStandardProperty(id, type), o => o.CreateProperty(ddkID, helpText, type));
            property.Update(newValue);
            return property;
        }

        public static IDoubleProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeDouble type, double newValue)
        {
            IDoubleProperty property = CreateProperty(ownerSymbol, ddkID, helpText, (o, id) => o.CreateStandardProperty(id, type), o => o.CreateProperty(ddkID, helpText, type));
            property.Update(newValue);
            return property;
        }

        public static IStringProperty CreateProperty(ISymbol ownerSymbol, string ddkID, string helpText, ITypeString type, string newValue)
        {
            IStringProperty property = CreateProperty(ownerSymbol, ddkID, helpText, (o, id) => o.CreateStandardProperty(id, type), o => o.CreateProperty(ddkID, helpText, type));
            property.Update(newValue);
            return property;
        }

        /// <summary>
        /// A standard name (Nominal, Value, ...) becomes a standard property; on a structure it is also
        /// the structure's default set/get property.
        /// </summary>
        private static T CreateProperty<T>(ISymbol ownerSymbol, string ddkID, string helpText,
            Func<IStruct, StandardPropertyID, T> createStandard, Func<IStruct, T> create) where T : class, IProperty
        {
            IStruct owner = ownerSymbol as IStruct;
            StandardPropertyID standardID;
            // IsStandardProperty decides which path is taken and supplies the standard ID used on
            // that path.
            if (!IsStandardProperty(ddkID, out standardID))
            {
                return create(owner);
            }
            // A standard property is created from its standard ID alone, so its help text is
            // assigned afterwards; ordinary properties receive the help text when they are
            // created.
            T property = createStandard(owner, standardID);
            property.HelpText = helpText;
            // Only a structure owner gets the default value setting; device and channel owners
            // keep the property as created.
            if (ownerSymbol.Type == SymbolType.Structure)
            {
                SetStructDefaultValue(owner, standardID, property);
            }
            return property;
        }
    }
}
