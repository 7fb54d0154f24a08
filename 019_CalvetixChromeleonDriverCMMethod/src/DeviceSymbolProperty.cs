/*
 * Finds a device's instrument name by climbing from the device symbol to the nearest enclosing
 * symbol table and reading that table's instrument-name string property.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    /// <summary>
    /// デバイスシンボルからシステム名を得る
    /// </summary>
    public class DeviceSymbolProperty
    {
        private ISymbol _deviceSymbol;
        private readonly string CM72_INSTRUMENT_NAME = "System.InstrumentName";

        public DeviceSymbolProperty(ISymbol deviceSymbol)
        {
            _deviceSymbol = deviceSymbol;
        }

        /// <summary>
        /// Reads System.InstrumentName from the symbol table above the device; empty when there
        /// is none.
        /// </summary>
        public string GetInstrumentName()
        {
            ISymbol parentSymbol = _deviceSymbol.Parent;
            // The search starts at the parent, so the device itself is never taken as the table,
            // and reaching the root without finding a table leaves null.
            while (parentSymbol != null && !(parentSymbol is ISymbolTable))
            {
                parentSymbol = parentSymbol.Parent;
            }
            // A missing child, or a child that is not a string property, counts as no name.
            IStringProperty property = (parentSymbol == null) ? null : parentSymbol.Child(CM72_INSTRUMENT_NAME) as IStringProperty;
            if (property == null || property.Value == null)
            {
                return string.Empty;
            }
            return property.Value;
        }
    }
}
