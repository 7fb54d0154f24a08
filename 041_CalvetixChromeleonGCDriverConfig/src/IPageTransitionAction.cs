/*
 * Declares an action run when a configuration page is entered or left.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public interface IPageTransitionAction
    {
        bool Execute();
    }
}
