/*
 * Finds a channel symbol as the device symbol's child named by the signal name.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    public class DefaultChSymbolQuery : IChSymbolQuery
    {
        public ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName)
        {
            return deviceSymbol.Child(signalName);
        }
    }
}
