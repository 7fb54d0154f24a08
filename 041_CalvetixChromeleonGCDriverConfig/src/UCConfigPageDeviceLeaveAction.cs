/*
 * Page-transition action that makes the page store its current inputs into its internal values,
 * then returns true.
 */
namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    public class UCConfigPageDeviceLeaveAction : IPageTransitionAction
    {
        private IConfigPageUC _page;

        public UCConfigPageDeviceLeaveAction(IConfigPageUC page)
        {
            _page = page;
        }

        public bool Execute()
        {
            _page.UpdateInternalValue();
            return true;
        }
    }
}
