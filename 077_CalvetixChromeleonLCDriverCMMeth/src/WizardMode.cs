/*
 * Enumerates editing contexts: none, wizard, and two online modes.
 */
namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public enum WizardMode
    {
        None,
        Wizard,
        OnlineFlow,
        OnlineAcquisition
    }
}
