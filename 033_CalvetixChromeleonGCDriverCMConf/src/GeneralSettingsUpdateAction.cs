namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Reprezents an action which should be executed during page transition between general contents settings and device tabs
    /// Update all general contents setting -> change to first device tab
    /// </summary>
    public class GeneralSettingsUpdateAction : IPageTransitionAction
    {
        IConfigPageAutoConfig _configPage;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="configPage">config page</param>
        public GeneralSettingsUpdateAction(IConfigPageAutoConfig configPage)
        {
            this._configPage = configPage;
        }

        /// <summary>
        /// Executes an action
        /// </summary>
        /// <returns>excution result</returns>
        public bool Execute()
        {
            // This action never fails; it only stores the general settings before the device tabs
            // are shown.
            this._configPage.UpdateGeneralSettings();
            return true;
        }
    }
}
