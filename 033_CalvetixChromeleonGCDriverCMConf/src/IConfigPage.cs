namespace Calvetix.ChromeleonGCDriver.CMConfigurationUI
{
    /// <summary>
    /// Base config page interface
    /// </summary>
    public interface IConfigPage
    {
        /// <summary>
        /// Gets page caption
        /// </summary>
        string Caption
        {
            // The text shown as this page's title in the setup view.
            get;
        }

        /// <summary>
        /// Page validator
        /// </summary>
        /// <returns>page validation result</returns>
        bool ValidatePage();

        /// <summary>
        /// Gets or sets skip
        /// If it is true, this page don't be shown in a wizard.
        /// </summary>
        bool Skip
        {
            // When true the wizard does not show this page, so it must not be the only route to
            // required settings.
            get;
            set;
        }
    }
}
