using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// Create UpdateConfigUIActionInstance using Configpage
    /// </summary>
    public class UpdateConfigUIAction : IPageTransitionAction
    {
        /// <summary>
        /// Config page
        /// </summary>
        private IConfigPageUC _configPage;

        /// <summary>
        /// The constractor which receives the instance of  Config page
        /// </summary>
        /// <param name="configPage"></param>
        public UpdateConfigUIAction(IConfigPageUC configPage)
        {
            // The page is held, not copied, so the action acts on whatever state it has when
            // executed.
            _configPage = configPage;
        }
        /// <summary>
        /// When this action runs, the UI controlls is initialized
        /// </summary>
        /// <returns>true</returns>
        public bool Execute()
        {
            // Each run reinitializes the page's controls from its current state; the action never
            // reports failure, so a transition using it always proceeds.
            _configPage.InitializeUCConfigUI();   
            return true;
        }
    }
}
