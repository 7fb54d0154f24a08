/*
 * Looks up the signal's channel as the device symbol's direct child of that name, with no deeper
 * search.
 */
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Channelをデバイスシンボルの直下から探す。
    /// </summary>
    public class ChSymbolQuery : IChSymbolQuery
    {
        public ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName)
        {
            return deviceSymbol.Child(signalName);
        }
    }
}
