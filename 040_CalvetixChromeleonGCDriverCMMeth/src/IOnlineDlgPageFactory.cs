/*
 * Tries to build online dialog pages for a device symbol, each paired with a symbol, and returns a
 * flag together with a string.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IOnlineDlgPageFactory
    {
        KeyValuePair<bool, string> TryCreate(IEditMethod edit, ISymbol deviceSymbol, EditMode dlgType, out List<KeyValuePair<ISymbol, IPage>> pages);
    }
}
