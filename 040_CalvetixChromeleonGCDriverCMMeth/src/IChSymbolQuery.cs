using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    /// <summary>
    /// Finds the channel symbol of a signal under a device symbol (null when there is none).
    /// </summary>
    public interface IChSymbolQuery
    {
        ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName);
    }
}
