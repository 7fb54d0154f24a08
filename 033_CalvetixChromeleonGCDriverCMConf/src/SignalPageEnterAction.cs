/*
 * When the signals page is entered, this initializes that page and always returns true.
 */
namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    public class SignalPageEnterAction : IPageTransitionAction
    {
        readonly SignalsConfigPage _page;

        public SignalPageEnterAction(SignalsConfigPage page)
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
