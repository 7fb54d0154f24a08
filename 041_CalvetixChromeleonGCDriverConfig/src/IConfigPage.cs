namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// Represent a configuration page. The ConfigViewPageEditable object has a collection of pages.
    /// </summary>
    public interface IConfigPage
    {
        /// <summary>
        ///  Gets the caption of the page.
        /// </summary>
        string Caption { get; }
        /// <summary>
        ///  Gets or sets a value that indicates whether this page is skipped when paging.  
        /// </summary>
        bool Skip { get; set; }
        /// <summary>
        ///  Check whether all contents are valid.
        /// </summary>
        ///  <returns>
        ///  true if all contents are valid.
        ///  false if any contents are not valid.
        ///  </returns>
        bool ValidatePage();
    }
    /// <summary>
    ///  Represents a configuration page that displays a configuration of a module 
    ///  that is configured by the Chromeleon configuration wizard.
    /// </summary>
    public interface IConfigPageUC : IConfigPage
    {
        /// <summary>
        /// Builds the user control's controls from the module configuration before the page is
        /// shown.
        /// </summary>
        void InitializeUCConfigUI();
        /// <summary>
        /// Writes the values shown in the page back into the internal configuration.
        /// </summary>
        void UpdateInternalValue();
    }
    /// <summary>
    /// Represents a configuration page that displays a configuration of a module 
    /// that won't be configured by the Chromeleon configuration wizard..
    /// </summary>
    public interface IConfigPageAutoConfig : IConfigPage
    {
        /// <summary>
        /// Applies this page's values to the general settings, since this module is not set up by
        /// the Chromeleon configuration wizard.
        /// </summary>
        void UpdateGeneralSettings();
        /// <summary>
        /// Returns the automatic configuration of the module as an XML string.
        /// </summary>
        string GetAutoConfigInfoXML();
    }
}
