/*
 * Names the editor's modes: none, wizard, online flow, online acquisition.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodEditor
{
    public enum EWizardMode
    {
        None, Wizard, OnlineFlow, OnlineAcquisition
    }
}
