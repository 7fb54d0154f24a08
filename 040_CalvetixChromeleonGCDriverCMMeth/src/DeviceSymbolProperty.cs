/*
 * Reads system-level information around a device symbol: the instrument name held in the enclosing
 * symbol table, and a list of device symbols related to it.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class DeviceSymbolProperty
    {
        private ISymbol _deviceSymbol;
        private readonly string CM72_INSTRUMENT_NAME = "System.InstrumentName";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceSymbol">Symbol of the target device</param>
        public DeviceSymbolProperty(ISymbol deviceSymbol)
        {
            SymbolType type = deviceSymbol.Type;
            _deviceSymbol = deviceSymbol;
        }

        /// <summary>
        /// Get Instrument name registered in the instrument type
        /// </summary>
        public string GetInstrumentName()
        {
            // The search climbs parents up to the first ISymbolTable. A missing property and a
            // null value both yield an empty string.
            ISymbol map = GetSymbolTable();
            IStringProperty instrumentName = map.Child(CM72_INSTRUMENT_NAME ) as IStringProperty;
            if (instrumentName == null)
            {
                return string.Empty;
            }
            if (instrumentName.Value != null)
            {
                return instrumentName.Value;
            }
            return string.Empty;
        }

        private ISymbol GetSymbolTable()
        {
            for (ISymbol map = _deviceSymbol.Parent; map != null; map = map.Parent)
            {
                if (map is ISymbolTable)
                {
                    return map;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the device's System-type children followed by one anchor: the parent if it is a
        /// System symbol, otherwise the device itself. For example, a device under a System parent
        /// with no System children yields a list holding only that parent.
        /// </summary>
        public List<ISymbol> GetAllDevices()
        {
            ISymbol parentSymbol = _deviceSymbol.Parent;
            ISymbol firstSymbol = ((parentSymbol != null) && (parentSymbol.Type == SymbolType.System) ? parentSymbol : _deviceSymbol);
            DeviceSymbolProperty parentProperty = new DeviceSymbolProperty(firstSymbol);

            List<ISymbol> resultList = new List<ISymbol>();
            foreach (ISymbol oneSymbol in _deviceSymbol.Children)
            {
                if (oneSymbol.Type == SymbolType.System)
                {
                    resultList.Add(oneSymbol);
                }
            }
            resultList.Add(firstSymbol);
            return resultList;
        }
    }
}
