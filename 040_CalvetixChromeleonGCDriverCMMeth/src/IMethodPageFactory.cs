/*
 * Builds method editor pages and adds them to the given plug-in.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IMethodPageFactory
    {
        void CreateAndAddPages(IEditorPlugIn plugIn);
    }
}
