/*
 * Page-transition action that does nothing and always returns true.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class NothingPageTransitionAction : IPageTransitionAction
    {
        public bool Execute()
        {
            return true;
        }
    }
}
