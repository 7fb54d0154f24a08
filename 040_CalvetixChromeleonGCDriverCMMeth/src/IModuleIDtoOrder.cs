/*
 * Maps a module ID to its position among editor views and among wizard pages.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IModuleIDtoOrder
    {
        EditorViewOrder ToEditViewOrder(string moduleID);

        WizardPageOrder ToWizardPageOrder(string moduleID);
    }
}
