/*
 * Answers every online dialog page request by refusing it: the out list of pages comes back empty,
 * and the result pairs false with the not-supported message from the resources.
 */
using System.Collections.Generic;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public class DefaultOnlineDlgPageFactory : IOnlineDlgPageFactory
    {
        /// <summary>
        /// Manual Page はサポートしない。
        /// </summary>
        public KeyValuePair<bool, string> TryCreate(IEditMethod edit, ISymbol deviceSymbol, EditMode dlgType, out List<KeyValuePair<ISymbol, IPage>> pages)
        {
            pages = new List<KeyValuePair<ISymbol, IPage>>();
            return new KeyValuePair<bool, string>(false, MessageResource.ERROR_ManualUI_NotSupported);
        }
    }
}
