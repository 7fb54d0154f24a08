/*
 * Resolves a signal symbol by name on the device itself when its parent is a controller, and
 * otherwise on the device's parent.
 */
using System;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class ChSymbolQueryOnOwner : IChSymbolQuery
  {
    public ISymbol GetCHSymbol(ISymbol deviceSymbol, string signalName)
    {
      ISymbol ownerSymbol = deviceSymbol;
      // Parent is read without a null check, so the device symbol must have a parent.
      if (ownerSymbol.Parent.Type == SymbolType.Controller)
        return (ownerSymbol).Child(signalName);
      else
        return (ownerSymbol.Parent).Child(signalName);
    }
  }
}
