/*
 * Declines every request for online dialog pages: TryCreate always returns false with the
 * not-supported message.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Dionex.Chromeleon.DDK.V2.Symbols.Client;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class DefaultOnlineDlgPageFactory : IOnlineDlgPageFactory
  {
    public KeyValuePair<bool, string> TryCreate(IEditMethod edit,
      ISymbol deviceSymbol, EditMode dlgType, out List<KeyValuePair<ISymbol,IPage>> pages)
    {
      // The out list is still set to an empty list, so callers get no null.
      pages = new List<KeyValuePair<ISymbol, IPage>>();
      return new KeyValuePair<bool, string>(false, MessageResource.ERROR_ManualUI_NotSupported);
    }
  }
}
