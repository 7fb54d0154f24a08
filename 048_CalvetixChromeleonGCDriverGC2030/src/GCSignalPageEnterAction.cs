/*
 * Page-transition action that initializes the given signals configuration page each time it runs
 * and then returns true.
 */
using Calvetix.ChromeleonGCDriver.ConfigUI;

namespace Calvetix.ChromeleonGCDriver.GC2030.ConfigUI
{
    public class GCSignalPageEnterAction : IPageTransitionAction
    {
        private readonly GCSignalsConfigPage _page;
        public GCSignalPageEnterAction(GCSignalsConfigPage page)
        {
            _page = page;
        }
        public bool Execute()
        {
            _page.Initialize();
            return true;
        }
    }
}
