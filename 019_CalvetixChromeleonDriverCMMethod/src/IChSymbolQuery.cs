/*
 * Declares a lookup that returns a symbol for a device symbol and a signal name.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonDriver.CMMethodUI
{
    public interface IChSymbolQuery
    {
        ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName);
    }
}
